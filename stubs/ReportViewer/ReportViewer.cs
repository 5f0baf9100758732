// Stand-in for Microsoft ReportViewer (Microsoft.Reporting.WinForms).
// Draws the lines of LocalReport as plain text, and prints them.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : Control
    {
        private IList<string> lines = new List<string>();

        public ReportViewer()
        {
            BackColor = Color.White;
            ForeColor = Color.Black;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public LocalReport LocalReport { get; } = new LocalReport();

        public void RefreshReport()
        {
            lines = LocalReport.GetLines();
            Invalidate();
        }

        public DialogResult PrintDialog()
        {
            using (var document = new PrintDocument())
            using (var dialog = new System.Windows.Forms.PrintDialog { Document = document, UseEXDialog = true })
            {
                IList<string> printed = LocalReport.GetLines();
                // All lines are drawn on one printed page and HasMorePages is never set, unlike
                // the real viewer, which prints the rendered report page by page.
                document.PrintPage += (sender, e) =>
                    DrawLines(e.Graphics, printed, Font, Brushes.Black, e.MarginBounds.Location);
                DialogResult result = dialog.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    document.Print();
                }
                return result;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var brush = new SolidBrush(ForeColor))
            {
                DrawLines(e.Graphics, lines, Font, brush, new Point(12, 12));
            }
        }

        private static void DrawLines(Graphics graphics, IList<string> text, Font font, Brush brush, Point origin)
        {
            float y = origin.Y;
            foreach (string line in text)
            {
                graphics.DrawString(line, font, brush, origin.X, y);
                y += font.GetHeight(graphics) * 1.2f;
            }
        }
    }
}
