/*
 * Drives the frmAlritro window end to end against real tables. xUnit builds a new instance of this
 * class for every test, so the constructor shows a fresh window and resets three tables to two
 * folders and one client before each test, and Dispose closes that window afterwards. Tests set
 * report parameters with Poner and press buttons through the Ventanas helpers, acting on any
 * window a button opens inside a callback. They then check the outcome through Valor, the window
 * title or the rows RemitoDA.Get returns.
 */
using Microsoft.Reporting.WinForms;
using NotaDeEntrega.DA.ReflectiveDA;
using NotaDeEntrega.Model.Entities;
using NotaDeEntregaAlritro;
using NotaDeEntregaAlritro.Entities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static NotaDeEntrega.Tests.Ventanas;

namespace NotaDeEntrega.Tests
{
    /// <summary>
    /// The main window against the SQL Server stand-in that tests/run starts, with the schema of
    /// Tablas.sql and the rows each test begins with.
    /// </summary>
    public class AlritroTests : IDisposable
    {
        private readonly frmAlritro Principal = new frmAlritro();

        public AlritroTests()
        {
            // Show raises the form's Load event, and DoEvents handles the messages that queues, so
            // the window is fully up before the tables are reset and the test touches it.
            Principal.Show();
            Application.DoEvents();
            // Only CUIT 30500000001 has a client row. The second folder, with empty text in its
            // optional columns, therefore exercises the case where no client is found. The
            // Carpetas and Clientes tests pick these rows by Destinacion and Cuit.
            RemitoDA.RunScript("DELETE FROM [dbo].[CaratulaAlritro]; DELETE FROM [dbo].[ClienteAlritro]; DELETE FROM [dbo].[Remito_Params]; "
                + "INSERT INTO [dbo].[CaratulaAlritro] (Destinacion, CuitCliente, Fecha, Referencia, RefCliente, Bultos, MatriculaMedioTransporte, Documento, PesoBruto) "
                + "VALUES ('24001IC04000001A', '30500000001', '2024-03-01', 'N-1', 'V-1', '3', 'AB123CD', 'HBL-1', '120.5'), ('24001IC04000002B', '30999999999', '2024-03-02', 'N-2', 'V-2', '1', '', '', ''); "
                + "INSERT INTO [dbo].[ClienteAlritro] (Nombre, Cuit, CondicionIVA) VALUES ('Importadora Uno SA', '30500000001', 'Responsable Inscripto')");
        }

        public void Dispose()
        {
            Principal.Dispose();
        }

        /// <summary>
        /// Puts a single value into one report parameter directly on the report, so a later
        /// assertion can tell whether an action kept or replaced it.
        /// </summary>
        private void Poner(string Nombre, string Valor)
        {
            var Parametro = new ReportParameter(Nombre);
            Parametro.Values.Add(Valor);
            Reporte(Principal).SetParameters(Parametro);
        }

        [Fact]
        public void AlIniciarMuestraLaVersionYElRemito()
        {
            Assert.Equal("Remitos Alritro V. 1.0.0.0", Principal.Text);
            Assert.Equal("NotaDeEntregaAlritro.Remito.rdlc", Reporte(Principal).ReportEmbeddedResource);
            // The plain report declares 29 parameters, so adding or removing one in Remito.rdlc
            // changes this count.
            Assert.Equal(29, Reporte(Principal).GetParameters().Count());
        }

        [Fact]
        public void ElMembreteCambiaElReporteYConservaLosValores()
        {
            Poner("Destinacion", "D-1");

            // Toggling twice must return to the plain report, and the Destinacion set before the
            // first switch has to survive both report swaps.
            Clic(Principal, "Incluir membrete");
            Assert.Equal("NotaDeEntregaAlritro.RemitoConMembrete.rdlc", Reporte(Principal).ReportEmbeddedResource);
            Assert.Equal("D-1", Valor(Principal, "Destinacion"));

            Clic(Principal, "Incluir membrete");
            Assert.Equal("NotaDeEntregaAlritro.Remito.rdlc", Reporte(Principal).ReportEmbeddedResource);
            Assert.Equal("D-1", Valor(Principal, "Destinacion"));
        }

        [Fact]
        public void ImprimirGuardaElPdfEnElEscritorio()
        {
            var Carpeta = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "RemitosAlpha");
            // One second of slack keeps a file written in the same second from being missed when
            // timestamps are coarse. Single then fails if no file, or more than one file, is
            // newer.
            var Antes = DateTime.Now.AddSeconds(-1);
            Poner("NombreCliente", "Cliente impreso");

            // Mono runs no PDF reader for the Print verb, so the program's own error box follows.
            Clic(Principal, "Imprimir", x => x.Close());

            var Pdf = new DirectoryInfo(Carpeta).GetFiles("Remito_*.pdf").Single(x => x.LastWriteTime > Antes);
            // Code page 1252 maps every byte to one character, so the header and any text the PDF
            // stores as plain bytes can be searched as a string.
            var Texto = Encoding.GetEncoding(1252).GetString(File.ReadAllBytes(Pdf.FullName));
            Assert.StartsWith("%PDF", Texto);
            Assert.Contains("Cliente impreso", Texto);
        }

        [Fact]
        public void SalirYEscapeCierranLaVentana()
        {
            Clic(Principal, "Salir");
            // Either a disposed window or a merely hidden one counts as closed.
            Assert.True(Principal.IsDisposed || !Principal.Visible);

            var Otra = new frmAlritro();
            Otra.Show();
            var Mensaje = new Message();
            // ProcessCmdKey is protected, so it is called by reflection. It gets an empty Message
            // and Escape as the key data, as if Escape were pressed in the window.
            typeof(frmAlritro).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Otra, new object[] { Mensaje, Keys.Escape });
            Assert.True(Otra.IsDisposed || !Otra.Visible);
        }

        [Fact]
        public void CarpetasCargaLaCarpetaYSuClienteOLimpiaElCliente()
        {
            // The callback picks the folder whose Destinacion matches. The expected values are
            // that row as the constructor inserted it, with the date in the current culture's
            // short format.
            Clic(Principal, "Carpetas", x => Elegir<CarpetaAlritro>(x, c => c.Destinacion == "24001IC04000001A"));

            Assert.Equal(new[] { "24001IC04000001A", "N-1", "V-1", new DateTime(2024, 3, 1).ToShortDateString(), "120.5", "HBL-1", "AB123CD", "3" },
                new[] { "Destinacion", "NRef", "VRef", "FechaCaratula", "PesoBrutoCaratula", "DocumentoTransporte", "Patente", "Bultos" }.Select(x => Valor(Principal, x)));
            Assert.Equal(new[] { "Importadora Uno SA", "30500000001", "Responsable Inscripto" },
                new[] { "NombreCliente", "CuitCliente", "CondIVACliente" }.Select(x => Valor(Principal, x)));

            Clic(Principal, "Carpetas", x => Elegir<CarpetaAlritro>(x, c => c.Destinacion == "24001IC04000002B"));

            Assert.Equal("24001IC04000002B", Valor(Principal, "Destinacion"));
            // The second folder's CUIT has no client row, so the client name must reset to a
            // single space rather than keep the first folder's client.
            Assert.Equal(" ", Valor(Principal, "NombreCliente"));
        }

        [Fact]
        public void ClientesCargaElCliente()
        {
            Clic(Principal, "Clientes", x => Elegir<ClienteAlritro>(x, c => c.Cuit == "30500000001"));

            Assert.Equal("Importadora Uno SA", Valor(Principal, "NombreCliente"));
            Assert.Equal("Responsable Inscripto", Valor(Principal, "CondIVACliente"));
        }

        [Fact]
        public void CargaManualLlevaLosValoresAlReporte()
        {
            Poner("Destinacion", "D-2");

            // The dialog opens after Destinacion was set, so its object must arrive prefilled with
            // D-2. Chofer is then changed on that object, and Aceptar must carry both values back
            // to the report.
            Clic(Principal, "Carga Manual", x =>
            {
                var Grilla = Buscar<PropertyGrid>(x);
                var Raiz = Grilla.SelectedGridItem;
                // Walks up from the selected item to the grid's root, so Campos sees every
                // category.
                while (Raiz.Parent != null)
                    Raiz = Raiz.Parent;
                Assert.Contains("Chofer", Campos(Raiz).Select(c => c.Label));

                var Params = (ParamsCargaManual)Grilla.SelectedObject;
                Assert.Equal("D-2", Params.Destinacion);
                Params.Chofer = "Pérez";
                Clic(x, "Aceptar");
            });

            Assert.Equal("Pérez", Valor(Principal, "Chofer"));
            Assert.Equal("D-2", Valor(Principal, "Destinacion"));
        }

        /// <summary>
        /// Flattens a grid item tree. A property item yields itself, and any other item, such as
        /// the root or a category, yields the properties under its children, recursively. Items
        /// below a property are not visited.
        /// </summary>
        private static IEnumerable<GridItem> Campos(GridItem Item)
        {
            return Item.GridItemType == GridItemType.Property ? new[] { Item } : Item.GridItems.Cast<GridItem>().SelectMany(Campos);
        }

        /// <summary>
        /// Reads the saved remitos back through RemitoDA.Get with a fresh ParamsCargaManual.
        /// </summary>
        private static ParamsCargaManual[] Guardados()
        {
            return RemitoDA.Get(new ParamsCargaManual()).ToArray();
        }

        [Fact]
        public void GuardarInsertaYDespuesActualizaPorDestinacion()
        {
            // Saving with no Destinacion must show a window titled Sin destinación and store
            // nothing.
            Clic(Principal, "Guardar Remito", x => Assert.Equal("Sin destinación", CerrarCon(x)));
            Assert.Empty(Guardados());

            Poner("Destinacion", "G-1");
            Poner("Chofer", "Primero");
            Clic(Principal, "Guardar Remito", x => Assert.Equal("Éxito", CerrarCon(x)));
            Poner("Chofer", "Segundo");
            // A second save with the same Destinacion must update the existing row, leaving one
            // row with the latest Chofer.
            Clic(Principal, "Guardar Remito", x => Assert.Equal("Éxito", CerrarCon(x)));

            Assert.Equal("G-1 Segundo", Guardados().Select(x => x.Destinacion + " " + x.Chofer).Single());
        }

        /// <summary>
        /// Closes the message window the button opened and returns its title, which stays readable
        /// after Close.
        /// </summary>
        private static string CerrarCon(Form Ventana)
        {
            Ventana.Close();
            return Ventana.Text;
        }

        [Fact]
        public void GuardarSinBaseMuestraElErrorYLoRegistra()
        {
            var Log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NotaDeEntrega.log");
            // The log is deleted first so it can only hold what this test writes. File.Delete does
            // nothing when the file is absent.
            File.Delete(Log);
            // Points data access at the SIN_SERVIDOR connection string from the configuration
            // file. The save must then fail with a SqlException, shown in a window titled Error
            // and written to the log.
            RemitoDA.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["SIN_SERVIDOR"].ConnectionString;
            Poner("Destinacion", "G-2");

            Clic(Principal, "Guardar Remito", x => Assert.Equal("Error", CerrarCon(x)));

            Assert.Contains("Error: System.Data.SqlClient.SqlException", File.ReadAllText(Log));
        }

        [Fact]
        public void RegenerarDevuelveUnRemitoGuardadoAlReporte()
        {
            // The row is stored directly rather than through the window, so Regenerar Remito is
            // the only path by which these values can reach the report.
            RemitoDA.Insert(new ParamsCargaManual { Destinacion = "R-1", Chofer = "Gómez", NroRemito = "0001-00000042" });

            Clic(Principal, "Regenerar Remito", x => Elegir<ParamsCargaManual>(x, r => r.Destinacion == "R-1"));

            Assert.Equal("Gómez", Valor(Principal, "Chofer"));
            Assert.Equal("0001-00000042", Valor(Principal, "NroRemito"));
        }

        [Fact]
        public void GridMapperLlenaSoloLasColumnasQueHay()
        {
            var Tabla = new System.Data.DataTable();
            Tabla.Columns.Add("Destinacion");
            Tabla.Columns.Add("TableName");
            Tabla.Columns.Add("Referencia");

            // Columns that exist fill matching properties, so Destinacion takes D-1. The DBNull
            // cell leaves the Referencia already set, N-1, untouched.
            var Carpeta = GridMapper.FillEntityFromDTRow(new CarpetaAlritro { Referencia = "N-1" }, Tabla.Rows.Add("D-1", "otra", DBNull.Value));

            Assert.Equal("D-1", Carpeta.Destinacion);
            Assert.Equal("N-1", Carpeta.Referencia);
        }
    }
}
