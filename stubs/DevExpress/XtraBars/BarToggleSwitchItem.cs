// Stand-in for DevExpress XtraBars: an on/off ribbon item, shown as a toggle button.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarToggleSwitchItem : BarItem
    {
        private CheckBox Boton;

        public bool Checked { get; set; }

        public event ItemClickEventHandler CheckedChanged;

        internal override ButtonBase CreateButton()
        {
            Boton = new CheckBox { Text = Caption, Image = Glyph, AutoSize = true, AutoCheck = false, Appearance = Appearance.Button, Checked = Checked };
            Boton.Click += (s, e) => OnClick();
            return Boton;
        }

        /// <summary>
        /// ItemClick sees the state before the click; Checked flips afterwards and CheckedChanged
        /// follows.
        /// </summary>
        protected override void OnClick()
        {
            base.OnClick();
            Checked = !Checked;
            Boton.Checked = Checked;
            CheckedChanged?.Invoke(this, new ItemClickEventArgs(this));
        }
    }
}
