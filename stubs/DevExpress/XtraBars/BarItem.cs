// Stand-in for DevExpress XtraBars: a ribbon item, shown as a plain button.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarItem
    {
        public string Caption { get; set; }
        public Image Glyph { get; set; }
        public Image LargeGlyph { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }

        public event ItemClickEventHandler ItemClick;

        /// <summary>
        /// The button that shows this item: Caption, with Glyph above it when there is one.
        /// </summary>
        internal virtual ButtonBase CreateButton()
        {
            var Boton = new Button { Text = Caption, Image = Glyph, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, TextImageRelation = TextImageRelation.ImageAboveText };
            Boton.Click += (s, e) => OnClick();
            return Boton;
        }

        protected virtual void OnClick()
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this));
        }
    }
}
