namespace NotaDeEntregaAlritro
{
    partial class frmAlritro
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAlritro));
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.btnImprimir = new DevExpress.XtraBars.BarButtonItem();
            this.btnCarpetas = new DevExpress.XtraBars.BarButtonItem();
            this.btnClientes = new DevExpress.XtraBars.BarButtonItem();
            this.btnCargaManual = new DevExpress.XtraBars.BarButtonItem();
            this.btnSalir = new DevExpress.XtraBars.BarButtonItem();
            this.btnGuardarRemito = new DevExpress.XtraBars.BarButtonItem();
            this.btnRegenerarRemito = new DevExpress.XtraBars.BarButtonItem();
            this.togIncluirMembrete = new DevExpress.XtraBars.BarToggleSwitchItem();
            this.Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.RVMain = new Microsoft.Reporting.WinForms.ReportViewer();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.btnImprimir,
            this.btnCarpetas,
            this.btnClientes,
            this.btnCargaManual,
            this.btnSalir,
            this.btnGuardarRemito,
            this.btnRegenerarRemito,
            this.togIncluirMembrete});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 10;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.Principal});
            this.ribbonControl1.Size = new System.Drawing.Size(763, 116);
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // btnImprimir
            // 
            this.btnImprimir.Caption = "Imprimir";
            this.btnImprimir.Glyph = ((System.Drawing.Image)(resources.GetObject("btnImprimir.Glyph")));
            this.btnImprimir.Id = 1;
            this.btnImprimir.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnImprimir.LargeGlyph")));
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnImprimir_ItemClick);
            // 
            // btnCarpetas
            // 
            this.btnCarpetas.Caption = "Carpetas";
            this.btnCarpetas.Glyph = ((System.Drawing.Image)(resources.GetObject("btnCarpetas.Glyph")));
            this.btnCarpetas.Id = 2;
            this.btnCarpetas.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnCarpetas.LargeGlyph")));
            this.btnCarpetas.Name = "btnCarpetas";
            this.btnCarpetas.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCarpetas_ItemClick);
            // 
            // btnClientes
            // 
            this.btnClientes.Caption = "Clientes";
            this.btnClientes.Glyph = ((System.Drawing.Image)(resources.GetObject("btnClientes.Glyph")));
            this.btnClientes.Id = 3;
            this.btnClientes.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnClientes.LargeGlyph")));
            this.btnClientes.Name = "btnClientes";
            this.btnClientes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnClientes_ItemClick);
            // 
            // btnCargaManual
            // 
            this.btnCargaManual.Caption = "Carga Manual";
            this.btnCargaManual.Glyph = ((System.Drawing.Image)(resources.GetObject("btnCargaManual.Glyph")));
            this.btnCargaManual.Id = 4;
            this.btnCargaManual.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnCargaManual.LargeGlyph")));
            this.btnCargaManual.Name = "btnCargaManual";
            this.btnCargaManual.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCargaManual_ItemClick);
            // 
            // btnSalir
            // 
            this.btnSalir.Caption = "Salir";
            this.btnSalir.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSalir.Glyph")));
            this.btnSalir.Id = 5;
            this.btnSalir.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSalir.LargeGlyph")));
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSalir_ItemClick);
            // 
            // btnGuardarRemito
            // 
            this.btnGuardarRemito.Caption = "Guardar Remito";
            this.btnGuardarRemito.Glyph = ((System.Drawing.Image)(resources.GetObject("btnGuardarRemito.Glyph")));
            this.btnGuardarRemito.Id = 6;
            this.btnGuardarRemito.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnGuardarRemito.LargeGlyph")));
            this.btnGuardarRemito.Name = "btnGuardarRemito";
            this.btnGuardarRemito.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGuardarRemito_ItemClick);
            // 
            // btnRegenerarRemito
            // 
            this.btnRegenerarRemito.Caption = "Regenerar Remito";
            this.btnRegenerarRemito.Glyph = ((System.Drawing.Image)(resources.GetObject("btnRegenerarRemito.Glyph")));
            this.btnRegenerarRemito.Id = 7;
            this.btnRegenerarRemito.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnRegenerarRemito.LargeGlyph")));
            this.btnRegenerarRemito.Name = "btnRegenerarRemito";
            this.btnRegenerarRemito.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRegenerarRemito_ItemClick);
            // 
            // togIncluirMembrete
            // 
            this.togIncluirMembrete.Caption = "Incluir membrete";
            this.togIncluirMembrete.Glyph = ((System.Drawing.Image)(resources.GetObject("togIncluirMembrete.Glyph")));
            this.togIncluirMembrete.Id = 9;
            this.togIncluirMembrete.Name = "togIncluirMembrete";
            this.togIncluirMembrete.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.togIncluirMembrete_CheckedChanged);
            this.togIncluirMembrete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.togIncluirMembrete_ItemClick);
            // 
            // Principal
            // 
            this.Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup2,
            this.ribbonPageGroup3,
            this.ribbonPageGroup4});
            this.Principal.Name = "Principal";
            this.Principal.Text = "Principal";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.btnImprimir);
            this.ribbonPageGroup2.ItemLinks.Add(this.togIncluirMembrete);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Impresión";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.btnCarpetas);
            this.ribbonPageGroup3.ItemLinks.Add(this.btnClientes);
            this.ribbonPageGroup3.ItemLinks.Add(this.btnCargaManual);
            this.ribbonPageGroup3.ItemLinks.Add(this.btnGuardarRemito);
            this.ribbonPageGroup3.ItemLinks.Add(this.btnRegenerarRemito);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "Datos";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ItemLinks.Add(this.btnSalir);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            // 
            // RVMain
            // 
            this.RVMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RVMain.LocalReport.ReportEmbeddedResource = "NotaDeEntregaAlritro.Remito.rdlc";
            this.RVMain.LocalReport.ReportPath = "";
            this.RVMain.Location = new System.Drawing.Point(0, 116);
            this.RVMain.Name = "RVMain";
            this.RVMain.Size = new System.Drawing.Size(763, 651);
            this.RVMain.TabIndex = 3;
            // 
            // frmAlritro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(763, 767);
            this.Controls.Add(this.RVMain);
            this.Controls.Add(this.ribbonControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAlritro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Remitos Alritro";
            this.Load += new System.EventHandler(this.frmAlritro_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarButtonItem btnImprimir;
        private DevExpress.XtraBars.BarButtonItem btnCarpetas;
        private DevExpress.XtraBars.BarButtonItem btnClientes;
        private DevExpress.XtraBars.BarButtonItem btnCargaManual;
        private DevExpress.XtraBars.BarButtonItem btnSalir;
        private DevExpress.XtraBars.Ribbon.RibbonPage Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private Microsoft.Reporting.WinForms.ReportViewer RVMain;
        private DevExpress.XtraBars.BarButtonItem btnGuardarRemito;
        private DevExpress.XtraBars.BarButtonItem btnRegenerarRemito;
        private DevExpress.XtraBars.BarToggleSwitchItem togIncluirMembrete;
    }
}
