/*
 * Holds a set of named text values, one string property each, tagged with marker attributes:
 * Param, Insertable, and System.ComponentModel's Browsable(false), which hides a property from
 * property grids and designers. No property converts or validates its value; dates, weight and
 * package count are stored as text. TableName supplies a fixed SQL Server table name, and its
 * getter is the only logic in the class.
 */
using NotaDeEntrega.Model.Entities;
using NotaDeEntrega.Model.Otros;
using System.ComponentModel;

namespace NotaDeEntregaAlritro
{
    public class ParamsCargaManual : ParamsCargaManualBase
    {
        /// <summary>
        /// Destinacion through PesoBrutoCaratula, along with FechaRemito, lack Browsable(false), so
        /// they are the ones a property grid lists; every other member is hidden from such
        /// browsing.
        /// </summary>
        [Insertable]
        [Param]
        public string Destinacion { get; set; }

        [Insertable]
        [Param]
        public string NombreCliente { get; set; }

        [Param]
        [Insertable]
        public string CuitCliente { get; set; }

        /// <summary>
        /// Dates are plain strings: nothing here parses or checks their format, so whatever text
        /// the caller assigns is kept as is.
        /// </summary>
        [Param]
        [Insertable]
        public string FechaCaratula { get; set; }

        [Param]
        [Insertable]
        public string FechaVencimiento { get; set; }

        [Param]
        [Insertable]
        public string PesoBrutoCaratula { get; set; }

        /// <summary>
        /// Interno is the only property marked Insertable without also being marked Param.
        /// </summary>
        [Browsable(false)]
        [Insertable]
        public string Interno { get; set; }

        [Param]
        [Browsable(false)]
        [Insertable]
        public string Transportista { get; set; }

        [Param]
        [Browsable(false)]
        [Insertable]
        public string Chofer { get; set; }

        [Param]
        [Insertable]
        [Browsable(false)]
        public string Patente { get; set; }

        [Browsable(false)]
        [Insertable]
        [Param]
        public string Precinto { get; set; }

        [Insertable]
        [Param]
        [Browsable(false)]
        public string CAINro { get; set; }

        [Param]
        [Insertable]
        [Browsable(false)]
        public string DNI { get; set; }

        [Insertable]
        [Param]
        [Browsable(false)]
        public string NRef { get; set; }

        [Param]
        [Insertable]
        [Browsable(false)]
        public string VRef { get; set; }

        [Param]
        [Insertable]
        [Browsable(false)]
        public string CondIVACliente { get; set; }

        [Param]
        [Insertable]
        [Browsable(false)]
        public string MedioTransporte { get; set; }

        [Param]
        [Browsable(false)]
        [Insertable]
        public string DocumentoTransporte { get; set; }

        [Param]
        [Insertable]
        [Browsable(false)]
        public string ArrSal { get; set; }

        /// <summary>
        /// Bultos is a count held as text, so a non-numeric value is accepted without error.
        /// </summary>
        [Param]
        [Insertable]
        [Browsable(false)]
        public string Bultos { get; set; }

        [Insertable]
        [Param]
        [Browsable(false)]
        public string ContenidoBultos { get; set; }

        [Param]
        [Browsable(false)]
        [Insertable]
        public string DomicilioDeEntrega { get; set; }

        [Param]
        [Insertable]
        [Browsable(false)]
        public string DestinoFinal { get; set; }

        [Insertable]
        [Param]
        [Browsable(false)]
        public string CUITTransportista { get; set; }

        [Param]
        [Browsable(false)]
        [Insertable]
        public string TractorChapa { get; set; }

        /// <summary>
        /// TituloRemito carries neither Param nor Insertable, only Browsable(false).
        /// </summary>
        [Browsable(false)]
        public string TituloRemito { get; set; }

        /// <summary>
        /// FechaRemito is a Param but not Insertable, and stays visible in browsing.
        /// </summary>
        [Param]
        public string FechaRemito { get; set; }

        [Browsable(false)]
        public string TableName
        {
            // Get-only and returns the same literal every time, so it cannot be set per instance;
            // the name uses bracketed database.schema.table form.
            get { return "[ALPHA2000].[dbo].[Remito_Params]"; }
        }
    }
}
