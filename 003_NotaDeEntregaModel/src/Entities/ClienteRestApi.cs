/*
 * ICliente shape whose VAT condition is derived, not stored: CondicionIVA turns the one-letter
 * code in IvaInscriptoMaria into readable text, and the raw code is hidden from binding.
 */
using NotaDeEntrega.Model.Interfaces;
using System.ComponentModel;

namespace NotaDeEntrega.Model.Entities {
    public class ClienteRestApi : ICliente {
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
        public string CondicionIVA
        {
            get
            {
                // Null, empty or blank codes return "Desconocido" before ToLowerInvariant, so that
                // call never sees null.
                if (string.IsNullOrWhiteSpace(IvaInscriptoMaria)) {
                    return "Desconocido";
                }
                // Matching ignores case but does not trim. "S" gives "Responsable Inscripto",
                // while " s" falls to the default and yields "Desconocido:  s".
                switch (IvaInscriptoMaria.ToLowerInvariant()) {
                    case "s":
                        return "Responsable Inscripto";
                    case "n":
                        return "No Responsable Inscripto";
                    case "m":
                        return "Monotributista";
                    default:
                        return "Desconocido: " + IvaInscriptoMaria;
                }
            }
        }

        [Description("IvainscripoMaria"), Browsable(false)]
        public string IvaInscriptoMaria { get; set; }

        [Browsable(false)]
        public string TableName { get { return "Not implemented"; } }
    }
}
