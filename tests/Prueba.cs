/*
 * Describes a row of the tests' table for the reflective query builder. Only Nombre and Numero
 * carry Selectable and Insertable, so reads and writes use just those two columns.
 */
using NotaDeEntrega.Model.Interfaces;
using NotaDeEntrega.Model.Otros;
using System;

namespace NotaDeEntrega.Tests
{
    /// <summary>
    /// Entity of the tests' own table [dbo].[Prueba].
    /// </summary>
    public class Prueba : IReflectiveEntity
    {
        [Selectable, Insertable]
        public string Nombre { get; set; }

        [Selectable, Insertable]
        public int Numero { get; set; }

        public DateTime Fecha { get; set; }

        public decimal? Importe { get; set; }

        public string TableName { get { return "[dbo].[Prueba]"; } }
    }
}
