// Stand-in for DevExpress XtraBars: says which item was clicked.
using System;

namespace DevExpress.XtraBars
{
    public class ItemClickEventArgs : EventArgs
    {
        public BarItem Item { get; private set; }

        public ItemClickEventArgs(BarItem Item)
        {
            this.Item = Item;
        }
    }
}
