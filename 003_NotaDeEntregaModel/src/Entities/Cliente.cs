/*
 * Client record bound through ICliente. Each property carries a Description holding a second name,
 * e.g. "CuitCliente" for Cuit, for code that reads DescriptionAttribute. Localidad and
 * CodigoPostal are hidden from binding.
 */
using System.ComponentModel;
using NotaDeEntrega.Model.Interfaces;

namespace NotaDeEntrega.Model.Entities {
    public class Cliente : IReflectiveEntity, ICliente {
        [Description("NombreCliente")]
        public string Nombre { get; set; }

        [Description("CuitCliente")]
        public string Cuit { get; set; }

        [Description("DomicilioCliente")]
        public string Domicilio { get; set; }

        [Description("LocalidadCliente"), Browsable(false)]
        public string Localidad { get; set; }

        [Description("CodigoPostalCliente"), Browsable(false)]
        public string CodigoPostal { get; set; }

        [Description("CondIVACliente")]
        public string CondicionIVA { get; set; }

        [Browsable(false)]
        public virtual string TableName { get { return "[dbo].[ClienteRemito]"; } }
    }
}
