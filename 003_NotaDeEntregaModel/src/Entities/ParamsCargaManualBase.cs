/*
 * Abstract base for manually entered delivery-note parameters, tagged Param and, where stored,
 * Insertable. Browsable(false) hides the paths, the reference and the container number from
 * binding.
 */
using System;
using NotaDeEntrega.Model.Interfaces;
using NotaDeEntrega.Model.Otros;
using System.ComponentModel;

namespace NotaDeEntrega.Model.Entities {
	public abstract class ParamsCargaManualBase : IParamsCargaManual {
		/// <summary>
		/// Set when the object is built, as local time formatted by the current culture, so the
		/// text depends on machine settings.
		/// </summary>
		private string fechaRemito = DateTime.Now.ToString();

        [Param, Insertable]
        public string Destinacion { get; set; }

        /// <summary>
        /// Virtual so a subclass can supply its own image path.
        /// </summary>
        [Browsable(false)]
        public virtual string ImgPath { get; set; }

        [Param, Browsable(false)]
        public string Referencia { get; set; }

        [Param, Browsable(false)]
        public string PdfDefaultPath { get; set; }

        /// <summary>
        /// Default title, kept until TituloRemito is assigned.
        /// </summary>
        private string tituloRemito = "Nota de Entrega";
        [Param, Insertable]
        public string FechaRemito {
			get { return fechaRemito; }
			set { fechaRemito = value; }
		}

		[Param, Insertable]
		public string NroRemito { get; set; }

		[Param, Insertable]
		public string CuitCliente { get; set; }

		[Param, Insertable]
		public string NombreCliente { get; set; }

		[Param, Insertable]
		public string TituloRemito {
			get { return tituloRemito; }
			set { tituloRemito = value; }
		}

        [Browsable(false)]
        public string TableName { get { return "[dbo].[Remito_Params]"; } }

        [Param, Browsable(false)]
        public string NroContenedor { get; set; }
    }
}
