/*
 * Inherits every Cliente member and overrides only TableName, which ties the same client shape to
 * a separate, non-browsable table name.
 */
using NotaDeEntrega.Model.Entities;
using System.ComponentModel;

namespace NotaDeEntregaAlritro.Entities
{
    public class ClienteAlritro : Cliente
    {
        [Browsable(false)]
        public override string TableName
        {
            get
            {
                return "[dbo].[ClienteAlritro]";
            }
        }
    }
}
