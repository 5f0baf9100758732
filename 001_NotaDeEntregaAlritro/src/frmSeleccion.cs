using System;
using System.Windows.Forms;

namespace NotaDeEntregaAlritro
{
    /// <summary>
    /// Base of the dialogs that list rows in a grid and hand the chosen one back on Aceptar.
    /// </summary>
    public partial class frmSeleccion : Form
    {
        public frmSeleccion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The grid shows the properties of the rows that are not marked Browsable(false).
        /// </summary>
        protected void Listar(object Filas)
        {
            dgvLista.DataSource = Filas;
        }

        /// <summary>
        /// Called on Aceptar with the chosen row; with no row to choose, Aceptar does nothing.
        /// </summary>
        protected virtual void Aceptar(object Fila)
        {
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            var Fila = dgvLista.CurrentRow?.DataBoundItem;
            if (Fila == null)
                return;

            Aceptar(Fila);
            DialogResult = DialogResult.OK;
        }
    }
}
