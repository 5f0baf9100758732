using NotaDeEntrega.DA.ReflectiveDA;
using NotaDeEntrega.Model.Entities;
using NotaDeEntregaAlritro.Entities;
using System.Linq;

namespace NotaDeEntregaAlritro
{
    public partial class frmCarpetas : frmSeleccion
    {
        private frmAlritro principal;

        public CarpetaAlritro carpeta;
        public ClienteAlritro cliente;

        public frmCarpetas(frmAlritro principal)
        {
            InitializeComponent();
            this.principal = principal;
            Listar(RemitoDA.Get(new CarpetaAlritro()).ToList());
        }

        /// <summary>
        /// The client is the one whose Cuit is the folder's CuitCliente; with none, the main window
        /// clears the client it shows.
        /// </summary>
        protected override void Aceptar(object Fila)
        {
            carpeta = (CarpetaAlritro)Fila;
            cliente = RemitoDA.Get(new ClienteAlritro(), new SqlParam(nameof(ClienteAlritro.Cuit), carpeta.CuitCliente)).FirstOrDefault();
            if (cliente == null)
                principal.ClearCliente();
        }
    }
}
