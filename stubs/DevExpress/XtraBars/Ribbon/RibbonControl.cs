// Stand-in for the DevExpress ribbon: a plain WinForms strip docked on top, a tab per page, a
// group box per group and a button per item, built when initialization ends.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonControl : Control, ISupportInitialize
    {
        public BarItem ExpandCollapseItem { get; } = new BarButtonItem();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public List<RibbonPage> Pages { get; } = new List<RibbonPage>();
        public int MaxItemId { get; set; }
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }

        public RibbonControl()
        {
            Dock = DockStyle.Top;
        }

        /// <summary>
        /// Each group is sized to its buttons here; the form's font scaling would widen it.
        /// </summary>
        protected override bool ScaleChildren => false;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            var Tabs = new TabControl { Dock = DockStyle.Fill };
            foreach (var Page in Pages)
            {
                var Tab = new TabPage(Page.Text);
                var Grupos = new FlowLayoutPanel { Dock = DockStyle.Fill };
                foreach (var Group in Page.Groups)
                {
                    var Caja = new GroupBox { Text = Group.Text };
                    var Botones = new FlowLayoutPanel { Location = new Point(3, 16), AutoSize = true, WrapContents = false };
                    foreach (var Item in Group.ItemLinks)
                    {
                        Botones.Controls.Add(Item.CreateButton());
                    }
                    Caja.Controls.Add(Botones);
                    Caja.Size = Botones.PreferredSize + new Size(6, 20);
                    Grupos.Controls.Add(Caja);
                }
                Tab.Controls.Add(Grupos);
                Tabs.TabPages.Add(Tab);
            }
            Controls.Add(Tabs);
        }
    }
}
