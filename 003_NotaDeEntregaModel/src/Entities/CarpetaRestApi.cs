/*
 * ICarpeta shape read from JSON with Newtonsoft.Json. JsonProperty maps the remote field names
 * onto local ones, so nroDespacho fills Destinacion, cuitImpoExpo fills CuitCliente and
 * identificadorPropio fills Referencia.
 */
using NotaDeEntrega.Model.Interfaces;
using Newtonsoft.Json;
using System;
using System.ComponentModel;

namespace NotaDeEntrega.Model.Entities {
    public class CarpetaRestApi : ICarpeta {
        [JsonProperty("nroDespacho")]
        public string Destinacion { get; set; }

        [JsonProperty("cuitImpoExpo")]
        public string CuitCliente { get; set; }

        /// <summary>
        /// Fecha is a non-nullable DateTime, so when fechaOficializacion is absent it keeps
        /// default(DateTime), which is DateTime.MinValue.
        /// </summary>
        [JsonProperty("fechaOficializacion")]
        public DateTime Fecha { get; set; }

        /// <summary>
        /// Properties with no JsonProperty, such as this one, are matched to JSON keys by their own
        /// name.
        /// </summary>
        [Browsable(false)]
        public string MedioTransporte { get; set; }

        [JsonProperty("identificadorPropio")]
        public string Referencia { get; set; }

        [Browsable(false)]
        public string RefCliente { get; set; }

        [JsonProperty("cantidadBultos"), Browsable(false)]
        public string Bultos { get; set; }

        [Browsable(false)]
        public string CuitTransportista { get; set; }

        [Browsable(false)]
        public string MatriculaMedioTransporte { get; set; }

        [JsonProperty("documentoTransporte"), Browsable(false)]
        public string Documento { get; set; }

        [JsonProperty("pesoBrutoBultos"), Browsable(false)]
        public string PesoBruto { get; set; }

        [Browsable(false)]
        public string TableName { get { return "[dbo].[CaratulaRemito]"; } }
    }
}
