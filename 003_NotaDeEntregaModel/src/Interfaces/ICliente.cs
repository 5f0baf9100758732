/*
 * Client contract shared by Cliente, ClienteBase and ClienteRestApi, on top of a table name.
 */
namespace NotaDeEntrega.Model.Interfaces {
    public interface ICliente : IReflectiveEntity {
        string Nombre { get; set; }
        string Cuit { get; set; }
        string Domicilio { get; set; }
        string Localidad { get; set; }
    }
}
