// Stand-in for ComponentOne C1Report's layout: sections over the filtered records, groups, subreports, labels, pages.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace C1.C1Report
{
    /// <summary>One thing to draw, in twips from the page's top-left corner.</summary>
    internal class ReportItem
    {
        public double X, Y, W, H, PadLeft, PadTop, PadRight;
        public string Text, FontName, Align, Border, BackColor;
        public float FontSize;
        public bool Bold, Italic, Clip;
        public byte[] Image;

        public ReportItem Moved(double dx, double dy)
        {
            ReportItem copy = (ReportItem)MemberwiseClone();
            copy.X += dx;
            copy.Y += dy;
            return copy;
        }
    }

    internal class ReportPage
    {
        public double Width, Height;
        public readonly List<ReportItem> Items = new List<ReportItem>();
    }

    /// <summary>A section printed once: its items (Y relative to its top) and where a page may break inside it.</summary>
    internal class Band
    {
        public double Height;
        public readonly List<ReportItem> Items = new List<ReportItem>();
        public readonly List<double> Breaks = new List<double>();
    }

    internal static class ReportEngine
    {
        public static List<ReportPage> Layout(C1Report r)
        {
            double width = r.Landscape ? r.PageHeight : r.PageWidth, height = r.Landscape ? r.PageWidth : r.PageHeight;
            List<DataRowView> rows = r.DataSource.Rows(r.Sort);
            return r.Layout.ColumnLayout == ColumnLayoutEnum.Labels ? Labels(r, rows, width, height) : Pages(r, rows, width, height);
        }

        /// <summary>The report's bands in order: headers, then per record the group headers, detail and group footers, then footers.</summary>
        public static List<Band> Bands(C1Report r, List<DataRowView> rows)
        {
            List<Band> bands = new List<Band>();
            Action<string, DataRowView, IList<DataRowView>> emit = (kind, row, scope) =>
            {
                foreach (Section s in r.SectionList.Where(x => x.Kind == kind && x.Visible))
                {
                    bands.Add(MakeBand(s, new EvalContext { Row = row, Scope = scope }));
                }
            };
            emit("Header", rows.FirstOrDefault(), rows);

            // Grouping here is fixed to two levels, the year and the year with month of the single
            // GroupBy column, whereas C1Report takes a collection of groups, each grouping by any
            // expression.
            Func<DataRowView, int> year = row => Key(row, r.GroupBy, true), month = row => Key(row, r.GroupBy, false);
            for (int i = 0; i < rows.Count; i++)
            {
                DataRowView row = rows[i];
                bool newYear = i == 0 || year(rows[i - 1]) != year(row), newMonth = newYear || month(rows[i - 1]) != month(row);
                if (newYear)
                {
                    emit("YearGroupHeader", row, rows.Where(x => year(x) == year(row)).ToList());
                }

                if (newMonth)
                {
                    emit("MonthGroupHeader", row, rows.Where(x => month(x) == month(row)).ToList());
                }

                emit("Detail", row, rows);
                bool lastOfYear = i == rows.Count - 1 || year(rows[i + 1]) != year(row), lastOfMonth = lastOfYear || month(rows[i + 1]) != month(row);
                if (lastOfMonth)
                {
                    emit("MonthGroupFooter", row, rows.Where(x => month(x) == month(row)).ToList());
                }

                if (lastOfYear)
                {
                    emit("YearGroupFooter", row, rows.Where(x => year(x) == year(row)).ToList());
                }
            }

            emit("Footer", rows.LastOrDefault(), rows);
            return bands;
        }

        /// <summary>Year (or year and month) of the group column; every record is one group without it.</summary>
        private static int Key(DataRowView row, string column, bool yearOnly)
        {
            if (string.IsNullOrEmpty(column) || !(row[column] is DateTime))
            {
                return 0;
            }

            DateTime d = (DateTime)row[column];
            return yearOnly ? d.Year : d.Year * 100 + d.Month;
        }

        /// <summary>
        /// Evaluates one section for a record. A subreport grows its field to its own content, and the
        /// fields below it move down by the same amount.
        /// </summary>
        private static Band MakeBand(Section s, EvalContext ctx)
        {
            Band band = new Band();
            List<Tuple<double, double>> grown = new List<Tuple<double, double>>();
            double extra = 0;
            foreach (Field f in s.FieldList.Where(x => x.Visible).OrderBy(x => x.Top))
            {
                double y = f.Top + grown.Where(g => g.Item1 <= f.Top).Sum(g => g.Item2);
                if (f.Subreport != null)
                {
                    double offset = y;
                    foreach (Band b in Bands(f.Subreport, f.Subreport.DataSource.Rows(f.Subreport.Sort)))
                    {
                        band.Breaks.Add(offset);
                        band.Items.AddRange(b.Items.Select(i => i.Moved(f.Left, offset)));
                        offset += b.Height;
                    }

                    double growth = offset - y - f.Height;
                    if (growth > 0)
                    {
                        grown.Add(Tuple.Create(f.Top + f.Height, growth));
                        extra = Math.Max(extra, grown.Sum(g => g.Item2));
                    }

                    continue;
                }

                band.Items.Add(MakeItem(f, ctx, f.Left, y));
            }

            band.Height = s.Height + extra;
            return band;
        }

        private static ReportItem MakeItem(Field f, EvalContext ctx, double x, double y)
        {
            ReportItem item = new ReportItem
            {
                X = x, Y = y, W = f.Width, H = f.Height, PadLeft = f.MarginLeft + 40, PadTop = f.MarginTop, PadRight = 40,
                FontName = f.FontName, FontSize = f.FontSize, Bold = f.Bold, Italic = f.Italic,
                Align = f.Align, Border = f.Border, BackColor = f.BackColor, Clip = f.PictureScale == PictureScaleEnum.Clip,
            };
            if (f.Picture != null)
            {
                item.Image = ctx.Row != null && ctx.Row.DataView.Table.Columns.Contains(f.Picture) ? ctx.Row[f.Picture] as byte[] : null;
            }
            else
            {
                item.Text = f.Calculated ? Expression.FormatValue(Expression.Evaluate(f.Text, ctx), f.Format) : f.Text;
            }

            return item;
        }

        /// <summary>Stacks the bands down the pages, with the page header and footer on each page.</summary>
        private static List<ReportPage> Pages(C1Report r, List<DataRowView> rows, double width, double height)
        {
            List<ReportPage> pages = new List<ReportPage>();
            Section pageHeader = r.SectionList.FirstOrDefault(s => s.Kind == "PageHeader" && s.Visible);
            Section pageFooter = r.SectionList.FirstOrDefault(s => s.Kind == "PageFooter" && s.Visible);
            double top = r.MarginTop + (pageHeader?.Height ?? 0), bottom = height - r.MarginBottom - (pageFooter?.Height ?? 0);

            // On the first page the page header (column captions) follows the report header.
            List<Band> bands = Bands(r, rows);
            int headers = r.SectionList.Count(s => s.Kind == "Header" && s.Visible);
            bool headerFirst = pageHeader != null && headers > 0;
            if (headerFirst)
            {
                bands.Insert(headers, MakeBand(pageHeader, new EvalContext { Row = rows.FirstOrDefault(), Scope = rows, Page = 1 }));
            }

            ReportPage page = null;
            double y = 0;
            Action newPage = () =>
            {
                page = new ReportPage { Width = width, Height = height };
                pages.Add(page);
                y = pages.Count == 1 && headerFirst ? r.MarginTop : top;
            };
            newPage();

            foreach (Band band in bands)
            {
                double start = 0;
                while (true)
                {
                    double rest = band.Height - start;
                    if (y + rest > bottom)
                    {
                        // Break at the lowest allowed point that fits, or move the whole band to the next page.
                        double cut = band.Breaks.Where(b => b > start && y + b - start <= bottom).DefaultIfEmpty(start).Max();
                        if (cut > start)
                        {
                            Place(page, band, start, cut, r.MarginLeft, y);
                            start = cut;
                            newPage();
                            continue;
                        }

                        if (y > top)
                        {
                            newPage();
                            continue;
                        }
                    }

                    Place(page, band, start, band.Height, r.MarginLeft, y);
                    y += rest;
                    break;
                }
            }

            for (int i = 0; i < pages.Count; i++)
            {
                EvalContext ctx = new EvalContext { Row = rows.FirstOrDefault(), Scope = rows, Page = i + 1, Pages = pages.Count };
                if (pageHeader != null && (i > 0 || !headerFirst))
                {
                    Place(pages[i], MakeBand(pageHeader, ctx), 0, pageHeader.Height, r.MarginLeft, r.MarginTop);
                }

                if (pageFooter != null)
                {
                    Place(pages[i], MakeBand(pageFooter, ctx), 0, pageFooter.Height, r.MarginLeft, height - r.MarginBottom - pageFooter.Height);
                }
            }

            return pages;
        }

        private static void Place(ReportPage page, Band band, double from, double to, double x, double y)
        {
            foreach (ReportItem item in band.Items.Where(i => i.Y >= from && i.Y < to))
            {
                page.Items.Add(item.Moved(x, y - from));
            }
        }

        /// <summary>Labels: one Detail per record, across the columns and then down, each cell Layout.Width by Detail.Height.</summary>
        private static List<ReportPage> Labels(C1Report r, List<DataRowView> rows, double width, double height)
        {
            List<ReportPage> pages = new List<ReportPage>();
            Section detail = r.SectionList.First(s => s.Kind == "Detail");
            int columns = Math.Max(1, r.Layout.Columns);
            double pitchX = r.Layout.Width > 0 ? r.Layout.Width : (width - r.Layout.MarginLeft - r.MarginRight) / columns;
            double pitchY = Math.Max(1, detail.Height);
            int perColumn = Math.Max(1, (int)((height - r.Layout.MarginTop - r.MarginBottom + r.Layout.LabelSpacingY) / pitchY));
            for (int i = 0; i < rows.Count; i++)
            {
                int cell = i % (columns * perColumn);
                if (cell == 0)
                {
                    pages.Add(new ReportPage { Width = width, Height = height });
                }

                Band band = MakeBand(detail, new EvalContext { Row = rows[i], Scope = rows });
                Place(pages[pages.Count - 1], band, 0, band.Height, r.Layout.MarginLeft + cell % columns * pitchX, r.Layout.MarginTop + cell / columns * pitchY);
            }

            if (pages.Count == 0)
            {
                pages.Add(new ReportPage { Width = width, Height = height });
            }

            return pages;
        }
    }
}
