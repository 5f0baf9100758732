/*
 * Selection dialog over the ParamsCargaManual rows RemitoDA.Get returns for a blank template;
 * Aceptar puts the chosen one in Params, which stays null if the dialog is cancelled.
 */
using NotaDeEntrega.DA.ReflectiveDA;
using System.Linq;

namespace NotaDeEntregaAlritro
{
    /// <summary>
    /// Lists the notes saved by Guardar Remito.
    /// </summary>
    public partial class frmRegenerar : frmSeleccion
    {
        public ParamsCargaManual Params { get; private set; }

        public frmRegenerar()
        {
            InitializeComponent();
            Listar(RemitoDA.Get(new ParamsCargaManual()).ToList());
        }

        protected override void Aceptar(object Fila)
        {
            Params = (ParamsCargaManual)Fila;
        }
    }
}
