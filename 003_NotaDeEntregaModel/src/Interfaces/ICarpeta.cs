/*
 * Contract shared by Carpeta, CarpetaBase and CarpetaRestApi: four folder fields on top of a table
 * name.
 */
using System;

namespace NotaDeEntrega.Model.Interfaces {
    public interface ICarpeta : IReflectiveEntity {
        string Destinacion { get; set; }
        string CuitCliente { get; set; }
        DateTime Fecha { get; set; }
        string Referencia { get; set; }
    }
}
