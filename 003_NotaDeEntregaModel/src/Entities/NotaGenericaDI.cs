/*
 * Holds the configured folder, client and manual-load implementations together with report names,
 * SQL script, version and app name. The Make methods hand those implementations to the rest of the
 * program. Validate throws ArgumentNullException when any of the three implementations is null or
 * LocalReport is blank; it checks no other setting.
 */
using NotaDeEntrega.Model.Interfaces;
using NotaDeEntrega.Model.Helpers;
using System;

namespace NotaDeEntrega.Model.Entities {
    public class NotaGenericaDI {
        public ICliente ClienteImpl { get; set; }
        public ICarpeta CarpetaImpl { get; set; }
        public IParamsCargaManual ParamsCargaManualImpl { get; set; }
        public string LocalReport { get; set; }
        public string LocalReportPreimpreso { get; set; }
        public string Interno { get; set; }
        public string ScriptSql { get; set; }
        public string Version { get; set; }
        public string AppName { get; set; }

        /// <summary>
        /// A configured instance is returned as is, not copied, so every caller shares one object
        /// and its state.
        /// </summary>
        public ICarpeta MakeCarpeta() {
            return DependenciesFactory.Make<ICarpeta>(CarpetaImpl);
        }
        public ICliente MakeCliente() {
            return DependenciesFactory.Make<ICliente>(ClienteImpl);
        }

        public IParamsCargaManual MakeParamsCargaManual() {
            return DependenciesFactory.Make<IParamsCargaManual>(ParamsCargaManualImpl);
        }

        public void Validate() {
            if (ClienteImpl == null || CarpetaImpl == null || ParamsCargaManualImpl == null || string.IsNullOrWhiteSpace(LocalReport)) {
                throw new ArgumentNullException("Faltan dependencias en NotaGenericaDI.");
            }
        }
    }
}
