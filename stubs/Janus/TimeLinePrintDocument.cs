// Stand-in for Janus.Windows.TimeLine.TimeLinePrintDocument: prints the timeline's rooms and reservations, about a month per page.
using System;
using System.Drawing;
using System.Drawing.Printing;

namespace Janus.Windows.TimeLine
{
    public class TimeLinePrintDocument : PrintDocument
    {
        private const float MinDayWidth = 26;
        private int page;

        /// <summary>The timeline printed, from the day at its left edge for as many days as it shows, at least a page wide.</summary>
        public TimeLine TimeLine { get; set; }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            page = 0;
            base.OnBeginPrint(e);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            if (TimeLine == null)
                return;
            // Mono draws a landscape page on a portrait surface, so the margins are kept inside what can be drawn.
            Margins m = DefaultPageSettings.Margins;
            Rectangle drawable = Rectangle.Truncate(e.Graphics.VisibleClipBounds);
            Rectangle margins = Rectangle.Intersect(e.MarginBounds, new Rectangle(m.Left, m.Top, drawable.Width - m.Left - m.Right, drawable.Height - m.Top - m.Bottom));
            if (margins.Width < 200 || margins.Height < 200)
                margins = e.MarginBounds;
            bool outline = PrintController == null || !PrintController.IsPreview;
            int titleHeight = TimeLine.Font.Height + 8;
            Rectangle body = new Rectangle(margins.Left, margins.Top + titleHeight, margins.Width, margins.Height - titleHeight);
            int daysPerPage = Math.Max(1, (int)((body.Width - TimeLine.CaptionWidth) / MinDayWidth));
            int rowsPerPage = Math.Max(1, (body.Height - TimeLine.HeaderHeight) / TimeLine.RowHeight);
            int across = (Math.Max(daysPerPage, TimeLine.ShownDays) + daysPerPage - 1) / daysPerPage;
            int down = Math.Max(1, (TimeLine.Groups.Count + rowsPerPage - 1) / rowsPerPage);
            DateTime first = TimeLine.ShownFirstDay.AddDays(page / down * daysPerPage), last = first.AddDays(daysPerPage - 1);
            using (Font bold = new Font(TimeLine.Font, FontStyle.Bold))
                TimeLine.DrawText(e.Graphics, "Πλάνο κρατήσεων " + first.ToString("dd/MM/yyyy") + " - " + last.ToString("dd/MM/yyyy") + "   (σελίδα " + (page + 1) + ")",
                    bold, new RectangleF(margins.Left, margins.Top, margins.Width, titleHeight), StringFormat.GenericDefault, outline);
            float dayWidth = (body.Width - TimeLine.CaptionWidth) / (float)daysPerPage;
            body.Height = Math.Min(body.Height, TimeLine.HeaderHeight + rowsPerPage * TimeLine.RowHeight);
            TimeLine.Render(e.Graphics, body, first, daysPerPage - 1, dayWidth, page % down * rowsPerPage, false, outline);
            e.Graphics.DrawRectangle(Pens.Gray, body);
            page++;
            e.HasMorePages = page < across * down;
        }
    }
}
