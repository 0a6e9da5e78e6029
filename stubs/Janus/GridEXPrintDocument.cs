// Stand-in for the Janus Systems GridEX print document (Janus.Windows.GridEX.GridEXPrintDocument): prints a grid as a paged table.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;

namespace Janus.Windows.GridEX
{
    /// <summary>
    /// Prints the grid's caption, its column headers on every page and its rows (group rows as
    /// bold lines), with the columns scaled down to the page width when they do not fit.
    /// </summary>
    public class GridEXPrintDocument : PrintDocument
    {
        private List<GridEXColumn> columns;
        private List<GridEXRow> rows;
        private int nextRow, page;
        private bool inPoints;

        public GridEX GridEX { get; set; }

        /// <summary>True maps the grid's colours to plain printer colours; false prints them as shown.</summary>
        public bool TranslateSystemColors { get; set; } = true;

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            columns = GridEX?.ExportColumns() ?? new List<GridEXColumn>();
            rows = GridEX?.ExportRows() ?? new List<GridEXRow>();
            nextRow = 0;
            page = 0;
            // Mono's printer surface places text in points whatever the page unit, so a real print
            // under Mono is drawn in points; a preview, and .NET, use the default hundredths of an inch.
            inPoints = Type.GetType("Mono.Runtime") != null && e.PrintAction != PrintAction.PrintToPreview && !(PrintController?.IsPreview ?? false);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            Graphics g = e.Graphics;
            float unit = 1f;
            if (inPoints)
            {
                g.PageUnit = GraphicsUnit.Point;
                unit = 0.72f;
            }
            RectangleF margins = new RectangleF(e.MarginBounds.X * unit, e.MarginBounds.Y * unit, e.MarginBounds.Width * unit, e.MarginBounds.Height * unit);
            Font font = GridEX?.Font ?? SystemFonts.DefaultFont;
            page++;
            using (Font bold = new Font(font, FontStyle.Bold))
            using (Font titleFont = new Font(font.FontFamily, font.Size * 1.5f, FontStyle.Bold))
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter, LineAlignment = StringAlignment.Center })
            {
                float rowHeight = font.GetHeight(g) + 6;
                float y = margins.Top;
                string title = GridEX?.RootTable?.Caption ?? DocumentName;
                g.DrawString(title, titleFont, Brushes.Black, margins.Left, y);
                y += titleFont.GetHeight(g) + 8;

                // Column widths are screen pixels at 96 dpi.
                float scale = Math.Min(unit * 100f / 96f, margins.Width / Math.Max(1, columns.Sum(c => c.Width)));
                float width = columns.Sum(c => c.Width) * scale;
                Color headerColor = TranslateSystemColors || GridEX == null ? Color.LightGray : GridEX.HeaderBackColor;
                Color groupColor = TranslateSystemColors || GridEX == null ? Color.Gainsboro : GridEX.GroupBackColor;
                DrawLine(g, columns.Select(c => c.Caption).ToList(), bold, headerColor, margins.Left, y, rowHeight, scale, format);
                y += rowHeight;

                float bottom = margins.Bottom - font.GetHeight(g) - 4;
                while (nextRow < rows.Count && y + rowHeight <= bottom)
                {
                    GridEXRow row = rows[nextRow++];
                    if (row.RowType == RowType.Record)
                        DrawLine(g, columns.Select(c => row.Cells[c.Key].Text).ToList(), font, Color.Empty, margins.Left, y, rowHeight, scale, format);
                    else
                    {
                        RectangleF band = new RectangleF(margins.Left, y, width, rowHeight);
                        using (Brush back = new SolidBrush(groupColor))
                            g.FillRectangle(back, band);
                        g.DrawRectangle(Pens.Gray, band.X, band.Y, band.Width, band.Height);
                        g.DrawString(row.GroupCaption, bold, Brushes.Black, new RectangleF(band.X + 3, band.Y, band.Width - 6, band.Height), format);
                    }
                    y += rowHeight;
                }
                using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center })
                    g.DrawString("Σελίδα " + page, font, Brushes.Black, new RectangleF(margins.Left, margins.Bottom - font.GetHeight(g), margins.Width, font.GetHeight(g) + 2), center);
            }
            e.HasMorePages = nextRow < rows.Count;
        }

        private void DrawLine(Graphics g, List<string> texts, Font font, Color back, float x, float y, float height, float scale, StringFormat format)
        {
            for (int i = 0; i < texts.Count; i++)
            {
                RectangleF cell = new RectangleF(x, y, columns[i].Width * scale, height);
                if (!back.IsEmpty)
                {
                    using (Brush brush = new SolidBrush(back))
                        g.FillRectangle(brush, cell);
                }
                g.DrawRectangle(Pens.Gray, cell.X, cell.Y, cell.Width, cell.Height);
                g.DrawString(texts[i] ?? "", font, Brushes.Black, new RectangleF(cell.X + 2, cell.Y, cell.Width - 4, cell.Height), format);
                x += cell.Width;
            }
        }
    }
}
