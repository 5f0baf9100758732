// Stand-in for Microsoft ReportViewer (Microsoft.Reporting.WinForms).
// Writes lines of text as a one-page A4 PDF in Helvetica (WinAnsiEncoding).
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Reporting.WinForms
{
    internal static class PdfWriter
    {
        private static readonly Encoding WinAnsi = Encoding.GetEncoding(1252);

        /// <summary>
        /// Every line goes on one page with no wrapping or page breaks, so lines below the page
        /// edge are cut off, whereas the real renderer paginates.
        /// </summary>
        public static byte[] Write(IList<string> lines)
        {
            var content = new StringBuilder("BT /F1 11 Tf 15 TL 50 807 Td\n");
            foreach (string line in lines)
            {
                content.Append('(').Append(Escape(line)).Append(") '\n");
            }
            content.Append("ET");
            byte[] stream = WinAnsi.GetBytes(content.ToString());

            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
                $"<< /Length {stream.Length} >>\nstream\n{WinAnsi.GetString(stream)}\nendstream",
            };
            var output = new MemoryStream();
            var offsets = new List<long>();
            Append(output, "%PDF-1.4\n%\u00e2\u00e3\u00cf\u00d3\n");
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(output.Position);
                Append(output, $"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
            }
            long xref = output.Position;
            var tail = new StringBuilder($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
            foreach (long offset in offsets)
            {
                tail.Append(offset.ToString("D10")).Append(" 00000 n \n");
            }
            tail.Append($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            Append(output, tail.ToString());
            return output.ToArray();
        }

        private static void Append(Stream output, string text)
        {
            byte[] bytes = WinAnsi.GetBytes(text);
            output.Write(bytes, 0, bytes.Length);
        }

        private static string Escape(string text)
        {
            return text.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")
                .Replace("\r", " ").Replace("\n", " ");
        }
    }
}
