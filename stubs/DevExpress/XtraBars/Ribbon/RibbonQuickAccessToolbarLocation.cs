// Stand-in for DevExpress XtraBars: where the quick access toolbar goes; this ribbon has none.
namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonQuickAccessToolbarLocation
    {
        Hidden
    }
}
