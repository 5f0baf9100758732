/*
 * Holds one folder record, mostly as strings plus a DateTime, and names its database table.
 * Members marked Browsable(false) are hidden from components that honor BrowsableAttribute, which
 * leaves Destinacion, CuitCliente, Fecha and Referencia visible.
 */
using NotaDeEntrega.Model.Interfaces;
using System;
using System.ComponentModel;

namespace NotaDeEntregaAlritro.Entities
{
    public class CarpetaAlritro : ICarpeta, IReflectiveEntity
    {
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
        public string MatriculaMedioTransporte { get; set; }
        [Browsable(false)]
        public string Documento { get; set; }
        [Browsable(false)]
        public string PesoBruto { get; set; }
        /// <summary>
        /// TableName is hidden as well, so the fixed, bracket-quoted table name is not shown as a
        /// data column.
        /// </summary>
        [Browsable(false)]
        public string TableName
        {
            get
            {
                return "[dbo].[CaratulaAlritro]";
            }
        }
    }
}
