/*
 * Folder record implementing ICarpeta: Destinacion, CuitCliente, Fecha and Referencia stay visible
 * to data binding. The transport and cargo details are marked Browsable(false), so grids that
 * honor that attribute leave them out.
 */
using System;
using NotaDeEntrega.Model.Interfaces;
using System.ComponentModel;

namespace NotaDeEntrega.Model.Entities {
    public class Carpeta : ICarpeta {
        public string Destinacion { get; set; }

        public string CuitCliente { get; set; }

        public DateTime Fecha { get; set; }

        [Browsable(false)]
        public string MedioTransporte { get; set; }

        public string Referencia { get; set; }

        [Browsable(false)]
        public string RefCliente { get; set; }

        [Browsable(false)]
        public string Bultos { get; set; }

        [Browsable(false)]
        public virtual string CuitTransportista { get; set; }

        [Browsable(false)]
        public string MatriculaMedioTransporte { get; set; }

        [Browsable(false)]
        public string Documento { get; set; }

        [Browsable(false)]
        public string PesoBruto { get; set; }

        /// <summary>
        /// Virtual, like CuitTransportista, so a subclass can return another table; CarpetaBase and
        /// CarpetaRestApi return the same name.
        /// </summary>
        [Browsable(false)]
        public virtual string TableName { get { return "[dbo].[CaratulaRemito]"; } }
    }
}
