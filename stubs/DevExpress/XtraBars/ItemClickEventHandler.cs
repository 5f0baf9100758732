// Stand-in for DevExpress XtraBars: the handler of a ribbon item's click.
namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
}
