// Stand-in for Microsoft ReportViewer (Microsoft.Reporting.WinForms).
// A parameter value to pass to LocalReport.SetParameters.
using System.Collections.Specialized;

namespace Microsoft.Reporting.WinForms
{
    public sealed class ReportParameter
    {
        public ReportParameter()
        {
        }

        public ReportParameter(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        public StringCollection Values { get; } = new StringCollection();
    }
}
