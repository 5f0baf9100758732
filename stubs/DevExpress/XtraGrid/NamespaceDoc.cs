// Stand-in for DevExpress XtraGrid: GridMapper imports this namespace and uses nothing of it; this
// type only keeps the namespace in the assembly.
namespace DevExpress.XtraGrid.Views.Base
{
    internal static class NamespaceDoc
    {
    }
}
