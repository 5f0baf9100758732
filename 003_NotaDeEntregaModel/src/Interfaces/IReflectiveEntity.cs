/*
 * Lets each entity report the SQL table it maps to, hidden from binding.
 */
using System.ComponentModel;
namespace NotaDeEntrega.Model.Interfaces {
    public interface IReflectiveEntity {
        [Browsable(false)]
        string TableName { get; }
    }
}
