/*
 * Abstract ICarpeta base holding only the four interface fields, each tagged Selectable, plus the
 * shared table name. Unlike Carpeta it has no transport details, and its TableName is not virtual.
 */
using System;
using NotaDeEntrega.Model.Interfaces;
using NotaDeEntrega.Model.Otros;
using System.ComponentModel;

namespace NotaDeEntrega.Model.Entities {
    public abstract class CarpetaBase : ICarpeta {
        [Selectable]
        public string Destinacion { get; set; }

        [Selectable]
        public string CuitCliente { get; set; }

        [Selectable]
        public DateTime Fecha { get; set; }

        [Selectable]
        public string Referencia { get; set; }

        [Browsable(false)]
        public string TableName { get { return "[dbo].[CaratulaRemito]"; } }
    }
}
