namespace NotaDeEntregaAlritro
{
    partial class frmClientes
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmClientes
            // 
            this.Name = "frmClientes";
            this.Text = "Clientes";
            this.ResumeLayout(false);

        }
    }
}
