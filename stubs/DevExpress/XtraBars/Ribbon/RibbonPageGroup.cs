// Stand-in for DevExpress XtraBars: a titled group of items on a ribbon page.
using System.Collections.Generic;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPageGroup
    {
        public List<BarItem> ItemLinks { get; } = new List<BarItem>();
        public string Name { get; set; }
        public string Text { get; set; }
    }
}
