// Stand-in for DevExpress XtraBars: a ribbon button.
namespace DevExpress.XtraBars
{
    public class BarButtonItem : BarItem
    {
    }
}
