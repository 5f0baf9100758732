// Stand-in for DevExpress XtraGrid: a grid row, read by GridMapper through its properties.
namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridRow
    {
    }
}
