// Stand-in for Microsoft ReportViewer (Microsoft.Reporting.WinForms).
// Reads an RDLC's parameters and textboxes; each paragraph becomes one line of text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public sealed class LocalReport
    {
        private const string ParameterPrefix = "=Parameters!";
        private const string ParameterSuffix = ".Value";
        private readonly List<string> parameterNames = new List<string>();
        private readonly Dictionary<string, List<string>> values = new Dictionary<string, List<string>>();
        private List<List<string>> paragraphs = new List<List<string>>();
        private string reportEmbeddedResource;

        public string ReportEmbeddedResource
        {
            get => reportEmbeddedResource;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Assembly assembly = Assembly.GetCallingAssembly();
                reportEmbeddedResource = value;
                if (string.IsNullOrEmpty(value))
                {
                    Load(null);
                    return;
                }
                using (Stream stream = assembly.GetManifestResourceStream(value))
                {
                    if (stream == null)
                    {
                        throw new InvalidOperationException(
                            $"Embedded report '{value}' not found in assembly '{assembly.GetName().Name}'.");
                    }
                    Load(XDocument.Load(stream));
                }
            }
        }

        /// <summary>
        /// ReportPath is only stored in this stub, unlike the real LocalReport, which loads the
        /// report definition from that file; here a report is read only through
        /// ReportEmbeddedResource.
        /// </summary>
        public string ReportPath { get; set; }

        public bool EnableExternalImages { get; set; }

        public void SetParameters(ReportParameter parameter)
        {
            SetParameters(new[] { parameter });
        }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter parameter in parameters)
            {
                if (!parameterNames.Contains(parameter.Name))
                {
                    throw new ArgumentException(
                        $"The report parameter '{parameter.Name}' is not declared by the report.", nameof(parameters));
                }
                values[parameter.Name] = parameter.Values.Cast<string>().ToList();
            }
        }

        public ReportParameterInfoCollection GetParameters()
        {
            return new ReportParameterInfoCollection(parameterNames
                .Select(name => new ReportParameterInfo(name, values[name].AsReadOnly()))
                .ToList());
        }

        public byte[] Render(string format)
        {
            // This stub renders only PDF, unlike the real LocalReport, which also renders other
            // formats such as Excel, Word and Image.
            if (!string.Equals(format, "PDF", StringComparison.OrdinalIgnoreCase))
            {
                throw new NotSupportedException($"Render format '{format}' is not supported; only PDF is.");
            }
            return PdfWriter.Write(GetLines());
        }

        // Runs joined per paragraph; a parameter run shows the parameter's first value.
        internal IList<string> GetLines()
        {
            return paragraphs.Select(runs => string.Concat(runs.Select(Evaluate))).ToList();
        }

        private string Evaluate(string run)
        {
            // Only a run that is exactly one =Parameters!Name.Value expression is evaluated; any
            // other expression comes out as its raw text, unlike the real report, which evaluates
            // expressions.
            if (run.StartsWith(ParameterPrefix, StringComparison.Ordinal)
                && run.EndsWith(ParameterSuffix, StringComparison.Ordinal))
            {
                string name = run.Substring(ParameterPrefix.Length,
                    run.Length - ParameterPrefix.Length - ParameterSuffix.Length);
                return values.TryGetValue(name, out List<string> list) ? list.FirstOrDefault() ?? "" : "";
            }
            return run;
        }

        private void Load(XDocument document)
        {
            parameterNames.Clear();
            values.Clear();
            paragraphs = new List<List<string>>();
            if (document == null)
            {
                return;
            }
            XNamespace ns = document.Root.Name.Namespace;
            foreach (XElement parameter in document.Root.Descendants(ns + "ReportParameter"))
            {
                string name = (string)parameter.Attribute("Name");
                parameterNames.Add(name);
                values[name] = new List<string>();
            }
            paragraphs = document.Root.Descendants(ns + "Textbox")
                .SelectMany(textbox => textbox.Descendants(ns + "Paragraph"))
                .Select(paragraph => paragraph.Descendants(ns + "TextRun")
                    .Select(run => (string)run.Element(ns + "Value") ?? "")
                    .ToList())
                .ToList();
        }
    }
}
