/*
 * A WinForms window that fills a delivery-note report in a ReportViewer from report parameters and
 * prints it, exports it or stores it through RemitoDA. Dialogs for folders, clients, manual entry
 * and regeneration each return data that is turned into report parameters by name, and each path
 * refreshes the viewer afterwards. The report parameters are the form's only record of the current
 * note: saving and manual editing read them back by reflection into a ParamsCargaManual. Printing
 * either uses the viewer's own dialog or renders a PDF to the desktop and hands it to the shell's
 * print verb.
 */
using DevExpress.XtraBars;
using Microsoft.Reporting.WinForms;
using NotaDeEntrega.DA.DA;
using NotaDeEntrega.DA.ReflectiveDA;
using NotaDeEntrega.Model.Otros;
using NotaDeEntregaAlritro.Entities;
using NotaDeEntregaAlritro.Properties;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace NotaDeEntregaAlritro
{
    public partial class frmAlritro : Form
    {
        /// <summary>
        /// Path of the last PDF written by GuardarPDF(true); PrintPDF reads it right after that
        /// call to know which file to print.
        /// </summary>
        private string PathFactura = string.Empty;

        public frmAlritro()
        {
            InitializeComponent();
        }

        private void frmAlritro_Load(object sender, EventArgs e)
        {
            try
            {
                // The connection must be opened first, because the next lines copy its connection
                // string into RemitoDA for later saves.
                DataAccessHandler.Conectar("INTERNOS");
                Assembly AssemblyForGettingCurrentVersion = Assembly.GetExecutingAssembly();
                FileVersionInfo CurrentVersion = FileVersionInfo.GetVersionInfo(AssemblyForGettingCurrentVersion.Location);
                RemitoDA.ConnectionString = DataAccessHandler.ConnectionString;

                Text = Text + " V. " + CurrentVersion.FileVersion;

                // Allows the report definition to show images loaded from outside the report.
                RVMain.LocalReport.EnableExternalImages = true;

                this.RVMain.RefreshReport();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocurrió un error al cargar la carátula:\n" + ex);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form, and the key is still passed to the base handler.
            if (keyData == Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnSalir_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        private void btnImprimir_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // bool.FalseString is "False", so only that exact setting uses the viewer's
                // dialog; any other value, or a missing key (null), goes through the PDF route.
                if (ConfigurationManager.AppSettings["UsarAdobe"] == bool.FalseString)
                {
                    RVMain.PrintDialog();
                    return;
                }

                PrintPDF();
            }
            catch (Exception ByEx)
            {
                MessageBox.Show(ByEx.Message + "\n" + ByEx.StackTrace, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Renders the report to a new PDF, starts the shell's "Print" verb on that file, waits
        /// three seconds, asks the opened window to close, and afterwards kills any process still
        /// running under the recorded id.
        /// </summary>
        public void PrintPDF()
        {
            try
            {
                int count = 0;
                int ProcessIdVariable;
                using (Process printScreen = new Process())
                {
                    GuardarPDF(true);

                    printScreen.StartInfo.FileName = PathFactura;
                    printScreen.StartInfo.Verb = "Print";

                    printScreen.Start();

                    // The id is kept outside the using block so the process can still be found and
                    // killed after the Process object is disposed.
                    ProcessIdVariable = printScreen.Id;

                    Thread.Sleep(3000);

                    printScreen.CloseMainWindow();
                    while (printScreen.HasExited != true)
                    {
                        Thread.Sleep(1000);
                        count = count + 1;
                        printScreen.CloseMainWindow();
                        break;
                    }
                }
                Process.GetProcesses().Where(x => x.Id == ProcessIdVariable).FirstOrDefault()?.Kill();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Hubo un error al intentar utilizar el Adobe Reader para realizar la impresion" + ex.Message);
            }
        }
        //Grabar Documento a PDF
        private void GuardarPDF(bool ImpresionDirecta)
        {
            // The PDF is rendered before the destination is known, using whatever parameter values
            // the viewer holds now.
            byte[] bytes = RVMain.LocalReport.Render("PDF");
            if (!ImpresionDirecta)
            {


                // Interactive export: if the user cancels the dialog nothing is written.
                SaveFileDialog savefiledialog = new SaveFileDialog();
                savefiledialog.Filter = "PDF files (*.pdf)|*.pdf";

                if (savefiledialog.ShowDialog() == DialogResult.OK)
                {
                    FileStream stream = new FileStream(savefiledialog.FileName, FileMode.Create);
                    stream.Write(bytes, 0, bytes.Length);
                    stream.Close();
                }
            }
            else
            {
                SaveFileDialog savefiledialog = new SaveFileDialog();
                string UniqueID = "Remito";
                // Desktop\RemitosAlpha plus "Remito_" and the current tick count, so each call
                // writes a new file instead of replacing the previous one.
                PathFactura = string.Format("{0}/{1}_{2}.pdf", CreateDefaultPath(), UniqueID, DateTime.Now.Ticks);

                savefiledialog.FileName = PathFactura;
                FileStream stream = new FileStream(savefiledialog.FileName, FileMode.Create);
                stream.Write(bytes, 0, bytes.Length);
                stream.Close();
            }

        }

        /// <summary>
        /// Returns the RemitosAlpha folder on the desktop, creating it on first use.
        /// </summary>
        private string CreateDefaultPath()
        {
            string DefaultPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\RemitosAlpha";

            if (Directory.Exists(DefaultPath))
                return DefaultPath;
            else
            {
                Directory.CreateDirectory(DefaultPath);
                return DefaultPath;
            }
        }

        private void btnCarpetas_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The dialog may return a folder, a client, or both; each one is loaded into the
                // report separately, and each load refreshes the viewer.
                using (frmCarpetas frm = new frmCarpetas(this))
                {
                    DialogResult result = frm.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        CarpetaAlritro carpeta = frm.carpeta;
                        if (carpeta != null)
                        {
                            LoadInterno(carpeta);
                        }
                        ClienteAlritro cliente = frm.cliente;
                        if (cliente is not null)
                            LoadCliente(cliente);

                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n" + ex.StackTrace, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Sets one report parameter as text; a null value is skipped, so the report keeps whatever
        /// value the parameter already had.
        /// </summary>
        private void AgregarParametroFactura(string NombreParametro, object Valor)
        {
            if (Valor == null)
                return;
            ReportParameter parameter = new ReportParameter();
            parameter.Name = NombreParametro;
            parameter.Values.Add(Valor.ToString());

            ReportParameter[] parameters = new ReportParameter[] { parameter };
            this.RVMain.LocalReport.SetParameters(parameters);
        }

        private void btnClientes_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                using (frmClientes frm = new frmClientes())
                {
                    DialogResult result = frm.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        ClienteAlritro cliente = frm.cliente;
                        if (cliente != null)
                        {
                            LoadCliente(cliente);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n" + ex.StackTrace, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Pushes the client's name, CUIT and VAT condition into the report and redraws it.
        /// </summary>
        private void LoadCliente(ClienteAlritro cliente)
        {
            AgregarParametroFactura("NombreCliente", cliente.Nombre);
            AgregarParametroFactura("CuitCliente", cliente.Cuit);
            AgregarParametroFactura("CondIVACliente", cliente.CondicionIVA);


            this.RVMain.RefreshReport();
        }

        private void LoadInterno(CarpetaAlritro carpeta)
        {
            AgregarParametroFactura("Destinacion", carpeta.Destinacion);
            AgregarParametroFactura("NRef", carpeta.Referencia);
            AgregarParametroFactura("VRef", carpeta.RefCliente);
            // The date is turned into text with ToShortDateString, so its format follows the
            // current culture.
            AgregarParametroFactura("FechaCaratula", carpeta.Fecha.ToShortDateString());
            AgregarParametroFactura("PesoBrutoCaratula", carpeta.PesoBruto);
            AgregarParametroFactura("DocumentoTransporte", carpeta.Documento);
            AgregarParametroFactura("Patente", carpeta.MatriculaMedioTransporte);
            AgregarParametroFactura("Bultos", carpeta.Bultos);

            this.RVMain.RefreshReport();
        }

        /// <summary>
        /// A single space is sent instead of null because null values are ignored and would leave
        /// the old client in place; the viewer is not refreshed here.
        /// </summary>
        public void ClearCliente()
        {
            AgregarParametroFactura("NombreCliente", " ");
            AgregarParametroFactura("CuitCliente", " ");
            AgregarParametroFactura("CondIVACliente", " ");
        }

        /// <summary>
        /// Rebuilds a ParamsCargaManual from the report's current parameters, matching each
        /// parameter name to a property of the same name. Only the first value of each parameter is
        /// used, and parameters with no value or no matching property are skipped. The value is
        /// assigned as a string, so matching properties need to accept a string.
        /// </summary>
        private ParamsCargaManual GetParamsCargaManualFromRDLC()
        {
            ParamsCargaManual ret = new ParamsCargaManual();
            var properties = ret.GetType().GetProperties();
            var parameters = RVMain.LocalReport.GetParameters();
            foreach (var param in parameters)
            {
                string value = param.Values.FirstOrDefault();
                var property = properties.FirstOrDefault(x => x.Name == param.Name);
                if (property != null && value != null)
                {
                    property.SetValue(ret, value);
                }
            }
            return ret;
        }

        private void btnCargaManual_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The manual-entry dialog opens already filled with what the report currently shows.
            var currentParams = GetParamsCargaManualFromRDLC();
            using (frmCargaManual frm = new(currentParams))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    var ret = frm.Params;
                    this.AgregarParamsCargaManual(ret);
                    RVMain.RefreshReport();
                }
            }
        }

        private void btnGuardarRemito_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The note to store is read back from the report parameters, so it is exactly what the
            // viewer shows.
            var remito = GetParamsCargaManualFromRDLC();
            if (string.IsNullOrWhiteSpace(remito.Destinacion))
            {
                MessageBox.Show("Debe especificar una destinación para guardar el remito.",
                "Sin destinación", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                // Destinacion goes in as the SqlParam, with its name taken from the property
                // through nameof so both stay in step.
                RemitoDA.Upsert(remito, new NotaDeEntrega.Model.Entities.SqlParam(nameof(remito.Destinacion), remito.Destinacion));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n" + ex.StackTrace, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On failure the error is both shown and logged, and the success message is not
                // reached.
                NotaDeEntrega.Lib.GeneralHelpers.Log.Loguear(ex, Alpha.Utilidades.General.Entidades.WebService.Enums.TipoLogEnum.Error);
                return;
            }
            MessageBox.Show("Remito guardado.", "Éxito",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnRegenerarRemito_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The regeneration dialog returns a full ParamsCargaManual that replaces the report
            // parameters in the same way manual entry does.
            using (frmRegenerar frm = new())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    var ret = frm.Params;
                    this.AgregarParamsCargaManual(ret);
                    RVMain.RefreshReport();
                }
            }
        }

        /// <summary>
        /// Only properties marked with the Param attribute become report parameters, each under its
        /// property name; null values leave the existing parameter unchanged.
        /// </summary>
        private void AgregarParamsCargaManual(ParamsCargaManual Params)
        {
            var toConsider = Params.GetType().GetProperties()
                .Where(x => Attribute.IsDefined(x, typeof(Param)));

            foreach (var property in toConsider)
            {
                AgregarParametroFactura(property.Name, property.GetValue(Params));
            }
        }

        private void togIncluirMembrete_ItemClick(object sender, ItemClickEventArgs e)
        {   
            BarToggleSwitchItem item = (BarToggleSwitchItem)e.Item; 
            // Parameters are captured before the embedded resource changes, because a newly loaded
            // report definition starts without the values set on the previous one.
            var previousParams = RVMain.LocalReport.GetParameters();
            // Swaps between the two report templates depending on the toggle's checked state.
            RVMain.LocalReport.ReportEmbeddedResource = item.Checked
                            ? "NotaDeEntregaAlritro.Remito.rdlc"
                            : "NotaDeEntregaAlritro.RemitoConMembrete.rdlc";
            MigrateReportParams(previousParams);
            this.RVMain.RefreshReport();
        }

        /// <summary>
        /// Copies every captured parameter, with all of its values, onto the report now loaded, one
        /// SetParameters call per parameter.
        /// </summary>
        private void MigrateReportParams(ReportParameterInfoCollection Parameters)
        {
            foreach (var param in Parameters)
            {
                ReportParameter parameter = new ReportParameter(param.Name);
                parameter.Values.AddRange(param.Values.ToArray());
                RVMain.LocalReport.SetParameters(parameter);
            }
        }

        private void togIncluirMembrete_CheckedChanged(object sender, ItemClickEventArgs e)
        {
        }
    }
}
