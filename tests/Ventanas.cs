using Microsoft.Reporting.WinForms;
using NotaDeEntregaAlritro;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace NotaDeEntrega.Tests
{
    /// <summary>
    /// Drives frmAlritro as its user does: clicks the ribbon's buttons and answers the windows
    /// they open.
    /// </summary>
    public static class Ventanas
    {
        public static T Buscar<T>(Control Raiz, string Texto = null) where T : Control
        {
            return Todos(Raiz).OfType<T>().First(x => Texto == null || x.Text == Texto);
        }

        private static IEnumerable<Control> Todos(Control Raiz)
        {
            return Raiz.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Todos(x)));
        }

        public static void Clic(Control Raiz, string Texto)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Buscar<ButtonBase>(Raiz, Texto), new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Clicks, and runs Accion on the modal window (dialog or message box) that the click
        /// opens. Accion must close it; if Accion fails, the window is closed and its error thrown.
        /// </summary>
        public static void Clic(Control Raiz, string Texto, Action<Form> Accion)
        {
            Exception Error = null;
            Form Ventana = null;
            using (var Reloj = new Timer { Interval = 50 })
            {
                Reloj.Tick += (s, e) =>
                {
                    Ventana = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal);
                    if (Ventana == null)
                        return;

                    Reloj.Stop();
                    try
                    {
                        Accion(Ventana);
                    }
                    catch (Exception Ex)
                    {
                        Error = Ex;
                        Ventana.Close();
                    }
                };
                Reloj.Start();
                Clic(Raiz, Texto);
            }
            Assert.NotNull(Ventana);
            if (Error != null)
                throw new Exception(Error.Message, Error);
        }

        /// <summary>
        /// Chooses the grid row whose item passes Cual and clicks Aceptar.
        /// </summary>
        public static void Elegir<T>(Form Dialogo, Func<T, bool> Cual)
        {
            var Grilla = Buscar<DataGridView>(Dialogo);
            Grilla.CurrentCell = Grilla.Rows.Cast<DataGridViewRow>().First(x => Cual((T)x.DataBoundItem)).Cells[0];
            Clic(Dialogo, "Aceptar");
        }

        public static LocalReport Reporte(frmAlritro Principal)
        {
            return Buscar<ReportViewer>(Principal).LocalReport;
        }

        public static string Valor(frmAlritro Principal, string Nombre)
        {
            return Reporte(Principal).GetParameters().First(x => x.Name == Nombre).Values.FirstOrDefault();
        }
    }
}
