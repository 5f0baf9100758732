namespace NotaDeEntregaAlritro
{
    partial class frmRegenerar
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmRegenerar
            // 
            this.Name = "frmRegenerar";
            this.Text = "Regenerar Remito";
            this.ResumeLayout(false);

        }
    }
}
