/*
 * Lists each ClienteAlritro that RemitoDA.Get returns for a blank template; Aceptar stores the
 * chosen row in cliente, which stays null after Cancelar.
 */
using NotaDeEntrega.DA.ReflectiveDA;
using NotaDeEntregaAlritro.Entities;
using System.Linq;

namespace NotaDeEntregaAlritro
{
    public partial class frmClientes : frmSeleccion
    {
        public ClienteAlritro cliente;

        public frmClientes()
        {
            InitializeComponent();
            Listar(RemitoDA.Get(new ClienteAlritro()).ToList());
        }

        protected override void Aceptar(object Fila)
        {
            cliente = (ClienteAlritro)Fila;
        }
    }
}
