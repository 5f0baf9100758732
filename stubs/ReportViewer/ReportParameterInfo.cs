// Stand-in for Microsoft ReportViewer (Microsoft.Reporting.WinForms).
// A declared report parameter and its current values.
using System.Collections.Generic;

namespace Microsoft.Reporting.WinForms
{
    public sealed class ReportParameterInfo
    {
        internal ReportParameterInfo(string name, IList<string> values)
        {
            Name = name;
            Values = values;
        }

        public string Name { get; }

        public IList<string> Values { get; }
    }
}
