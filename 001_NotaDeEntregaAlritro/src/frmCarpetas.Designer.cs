namespace NotaDeEntregaAlritro
{
    partial class frmCarpetas
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmCarpetas
            // 
            this.Name = "frmCarpetas";
            this.Text = "Carpetas";
            this.ResumeLayout(false);

        }
    }
}
