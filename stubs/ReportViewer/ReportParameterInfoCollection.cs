// Stand-in for Microsoft ReportViewer (Microsoft.Reporting.WinForms).
// The parameters returned by LocalReport.GetParameters, in declaration order.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Microsoft.Reporting.WinForms
{
    public sealed class ReportParameterInfoCollection : ReadOnlyCollection<ReportParameterInfo>
    {
        internal ReportParameterInfoCollection(IList<ReportParameterInfo> list)
            : base(list)
        {
        }
    }
}
