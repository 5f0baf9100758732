using NotaDeEntrega.Model.Otros;
using System.ComponentModel;
using System.Windows.Forms;

namespace NotaDeEntregaAlritro
{
    public partial class frmCargaManual : Form
    {
        public ParamsCargaManual Params { get; private set; }

        /// <summary>
        /// The grid edits every property marked Param of the given object, Browsable or not; on
        /// Aceptar the same object comes back in Params.
        /// </summary>
        public frmCargaManual(ParamsCargaManual Params)
        {
            InitializeComponent();
            this.Params = Params;
            // Mono's grid drops a new BrowsableAttributes until its default has been read once.
            _ = pgParams.BrowsableAttributes;
            pgParams.BrowsableAttributes = new AttributeCollection(new Param());
            pgParams.SelectedObject = Params;
        }
    }
}
