/*
 * Abstract ICliente base whose four interface properties are all Selectable and carry the same
 * Description names as Cliente. It has no postal code or VAT condition, and Localidad stays
 * browsable here.
 */
using NotaDeEntrega.Model.Interfaces;
using NotaDeEntrega.Model.Otros;
using System.ComponentModel;

namespace NotaDeEntrega.Model.Entities {
    public abstract class ClienteBase : ICliente {
        [Description("NombreCliente"), Selectable]
        public string Nombre { get; set; }

        [Description("CuitCliente"), Selectable]
        public string Cuit { get; set; }

        [Description("DomicilioCliente"), Selectable]
        public string Domicilio { get; set; }

        [Description("LocalidadCliente"), Selectable]
        public string Localidad { get; set; }
        [Browsable(false)]
        public string TableName { get { return "[dbo].[ClienteRemito]"; } }
    }
}
