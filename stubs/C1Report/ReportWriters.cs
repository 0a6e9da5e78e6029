// Stand-in for ComponentOne C1Report's output: laid-out pages drawn on a Graphics and written as PDF (PDFsharp), HTML and RTF.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace C1.C1Report
{
    internal static class ReportWriters
    {
        /// <summary>
        /// Draws a page with its top-left corner at the Graphics origin, one point per 20 twips. Text goes as
        /// outlines: Mono's printing path (cairo PostScript, then cups-pdf) drops some Greek glyphs otherwise.
        /// </summary>
        public static void Draw(Graphics g, ReportPage page)
        {
            GraphicsState state = g.Save();
            // World units are points; the page unit is small because libgdiplus also outlines every filled
            // path with a one-unit pen.
            g.PageUnit = GraphicsUnit.Document;
            g.PageScale = 1f;
            g.ScaleTransform(300f / 72, 300f / 72);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Pen pen = new Pen(Color.Black, 0.5f))
            {
                foreach (ReportItem item in page.Items)
                {
                    RectangleF rc = new RectangleF((float)item.X / 20, (float)item.Y / 20, (float)item.W / 20, (float)item.H / 20);
                    if (item.BackColor != null)
                    {
                        using (SolidBrush brush = new SolidBrush(ColorTranslator.FromHtml(item.BackColor)))
                        {
                            g.FillRectangle(brush, rc);
                        }
                    }

                    if (item.Image != null)
                    {
                        using (Image image = Image.FromStream(new MemoryStream(item.Image)))
                        {
                            g.SetClip(rc);
                            g.DrawImage(image, Fit(image, rc.X, rc.Y, rc.Width, rc.Height, item.Clip));
                            g.ResetClip();
                        }
                    }
                    else if (!string.IsNullOrEmpty(item.Text))
                    {
                        FontStyle style = (item.Bold ? FontStyle.Bold : 0) | (item.Italic ? FontStyle.Italic : 0);
                        using (Font font = new Font(item.FontName, item.FontSize, style, GraphicsUnit.Point))
                        using (StringFormat format = new StringFormat { Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.LineLimit })
                        {
                            format.Alignment = item.Align == "Right" ? StringAlignment.Far : item.Align == "Center" ? StringAlignment.Center : StringAlignment.Near;
                            RectangleF text = new RectangleF(rc.X + (float)item.PadLeft / 20, rc.Y + (float)item.PadTop / 20, rc.Width - (float)(item.PadLeft + item.PadRight) / 20, rc.Height - (float)item.PadTop / 20);
                            using (GraphicsPath path = new GraphicsPath())
                            {
                                path.AddString(item.Text, font.FontFamily, (int)style, item.FontSize, text, format);
                                g.FillPath(Brushes.Black, path);
                            }
                        }
                    }

                    if (item.Border.Contains("Box"))
                    {
                        g.DrawRectangle(pen, rc.X, rc.Y, rc.Width, rc.Height);
                    }

                    if (item.Border.Contains("Top"))
                    {
                        g.DrawLine(pen, rc.Left, rc.Top, rc.Right, rc.Top);
                    }

                    if (item.Border.Contains("Bottom"))
                    {
                        g.DrawLine(pen, rc.Left, rc.Bottom, rc.Right, rc.Bottom);
                    }
                }
            }

            g.Restore(state);
        }

        /// <summary>Where an image goes in its box: natural size (Clip), or scaled to fit with its proportions kept.</summary>
        private static RectangleF Fit(Image image, float x, float y, float w, float h, bool clip)
        {
            float iw = image.Width * 72f / Math.Max(1f, image.HorizontalResolution), ih = image.Height * 72f / Math.Max(1f, image.VerticalResolution);
            float scale = clip ? 1f : Math.Min(w / iw, h / ih);
            return new RectangleF(x, y, iw * scale, ih * scale);
        }

        private static byte[] Png(byte[] data)
        {
            using (Image image = Image.FromStream(new MemoryStream(data)))
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        /// <summary>PDFsharp's fonts: every family maps to DejaVu Sans (it has Greek glyphs); italics are simulated.</summary>
        private class DejaVuFontResolver : IFontResolver
        {
            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
            {
                return new FontResolverInfo(isBold ? "DejaVuSans-Bold" : "DejaVuSans", false, isItalic);
            }

            public byte[] GetFont(string faceName)
            {
                string file = Directory.GetFiles("/usr/share/fonts", faceName + ".ttf", SearchOption.AllDirectories).FirstOrDefault();
                if (file == null)
                {
                    throw new FileNotFoundException("Font " + faceName + ".ttf not found under /usr/share/fonts (package fonts-dejavu-core).");
                }

                return File.ReadAllBytes(file);
            }
        }

        public static void WritePdf(C1Report r, List<ReportPage> pages, string fileName)
        {
            if (GlobalFontSettings.FontResolver == null)
            {
                GlobalFontSettings.FontResolver = new DejaVuFontResolver();
            }

            using (PdfDocument doc = new PdfDocument())
            {
                doc.Info.Title = r.ReportName ?? "";
                XPen pen = new XPen(XColors.Black, 0.5);
                foreach (ReportPage page in pages)
                {
                    PdfPage pdfPage = doc.AddPage();
                    pdfPage.Width = XUnit.FromPoint(page.Width / 20);
                    pdfPage.Height = XUnit.FromPoint(page.Height / 20);
                    using (XGraphics gfx = XGraphics.FromPdfPage(pdfPage))
                    {
                        foreach (ReportItem item in page.Items)
                        {
                            XRect rc = new XRect(item.X / 20, item.Y / 20, item.W / 20, item.H / 20);
                            if (item.BackColor != null)
                            {
                                gfx.DrawRectangle(new XSolidBrush(XColor.FromArgb(ColorTranslator.FromHtml(item.BackColor).ToArgb())), rc);
                            }

                            gfx.Save();
                            gfx.IntersectClip(rc);
                            if (item.Image != null)
                            {
                                using (XImage image = XImage.FromStream(new MemoryStream(Png(item.Image))))
                                using (Image gdi = Image.FromStream(new MemoryStream(item.Image)))
                                {
                                    RectangleF fit = Fit(gdi, (float)rc.X, (float)rc.Y, (float)rc.Width, (float)rc.Height, item.Clip);
                                    gfx.DrawImage(image, fit.X, fit.Y, fit.Width, fit.Height);
                                }
                            }
                            else if (!string.IsNullOrEmpty(item.Text))
                            {
                                XFont font = new XFont(item.FontName, item.FontSize, (item.Bold ? XFontStyleEx.Bold : 0) | (item.Italic ? XFontStyleEx.Italic : 0));
                                XTextFormatter tf = new XTextFormatter(gfx)
                                {
                                    Alignment = item.Align == "Right" ? XParagraphAlignment.Right : item.Align == "Center" ? XParagraphAlignment.Center : XParagraphAlignment.Left,
                                };
                                XRect text = new XRect(rc.X + item.PadLeft / 20, rc.Y + item.PadTop / 20, Math.Max(1, rc.Width - (item.PadLeft + item.PadRight) / 20), Math.Max(1, rc.Height - item.PadTop / 20));
                                tf.DrawString(item.Text.Replace("\r\n", "\n"), font, XBrushes.Black, text, XStringFormats.TopLeft);
                            }

                            gfx.Restore();
                            if (item.Border.Contains("Box"))
                            {
                                gfx.DrawRectangle(pen, rc);
                            }

                            if (item.Border.Contains("Top"))
                            {
                                gfx.DrawLine(pen, rc.Left, rc.Top, rc.Right, rc.Top);
                            }

                            if (item.Border.Contains("Bottom"))
                            {
                                gfx.DrawLine(pen, rc.Left, rc.Bottom, rc.Right, rc.Bottom);
                            }
                        }
                    }
                }

                doc.Save(fileName);
            }
        }

        private static string Pt(double twips) => (twips / 20).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) + "pt";

        /// <summary>One absolutely positioned block per page, as on paper.</summary>
        public static void WriteHtml(C1Report r, List<ReportPage> pages, string fileName)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>").Append(WebUtility.HtmlEncode(r.ReportName ?? "")).Append("</title>\n<style>")
                .Append("body{background:#ddd;margin:0} .page{position:relative;background:#fff;margin:12pt auto;overflow:hidden;box-shadow:0 0 4pt #888}")
                .Append(" .page div{position:absolute;overflow:hidden;white-space:pre-wrap;box-sizing:border-box;line-height:1.15;font-family:'DejaVu Sans',Arial,sans-serif}")
                .Append("</style></head><body>\n");
            foreach (ReportPage page in pages)
            {
                sb.AppendFormat("<div class=\"page\" style=\"width:{0};height:{1}\">\n", Pt(page.Width), Pt(page.Height));
                foreach (ReportItem item in page.Items)
                {
                    sb.AppendFormat("<div style=\"left:{0};top:{1};width:{2};height:{3};padding:{4} {7} 0 {5};font-size:{6}pt", Pt(item.X), Pt(item.Y), Pt(item.W), Pt(item.H), Pt(item.PadTop), Pt(item.PadLeft), item.FontSize, Pt(item.PadRight));
                    if (item.Bold)
                    {
                        sb.Append(";font-weight:bold");
                    }

                    if (item.Italic)
                    {
                        sb.Append(";font-style:italic");
                    }

                    if (item.Align != "Left")
                    {
                        sb.Append(";text-align:").Append(item.Align.ToLowerInvariant());
                    }

                    if (item.BackColor != null)
                    {
                        sb.Append(";background:").Append(item.BackColor);
                    }

                    sb.Append(item.Border.Contains("Box") ? ";border:0.5pt solid #000" : "")
                        .Append(item.Border.Contains("Top") ? ";border-top:0.5pt solid #000" : "")
                        .Append(item.Border.Contains("Bottom") ? ";border-bottom:0.5pt solid #000" : "").Append("\">");
                    if (item.Image != null)
                    {
                        sb.Append("<img alt=\"\" style=\"").Append(item.Clip ? "" : "max-width:100%;max-height:100%").Append("\" src=\"data:image/png;base64,").Append(Convert.ToBase64String(Png(item.Image))).Append("\">");
                    }
                    else
                    {
                        sb.Append(WebUtility.HtmlEncode(item.Text ?? ""));
                    }

                    sb.Append("</div>\n");
                }

                sb.Append("</div>\n");
            }

            sb.Append("</body></html>\n");
            File.WriteAllText(fileName, sb.ToString(), new UTF8Encoding(false));
        }

        private static string RtfText(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in text.Replace("\r\n", "\n"))
            {
                if (c == '\\' || c == '{' || c == '}')
                {
                    sb.Append('\\').Append(c);
                }
                else if (c == '\n')
                {
                    sb.Append("\\line ");
                }
                else if (c > 127)
                {
                    sb.Append("\\u").Append((int)(short)c).Append('?');
                }
                else
                {
                    sb.Append(c);
                }
            }

            return sb.ToString();
        }

        /// <summary>Each item becomes a frame positioned on its page, so the pages look as printed.</summary>
        public static void WriteRtf(C1Report r, List<ReportPage> pages, string fileName)
        {
            List<string> colors = pages.SelectMany(p => p.Items).Select(i => i.BackColor).Where(c => c != null).Distinct().ToList();
            StringBuilder sb = new StringBuilder();
            sb.Append(@"{\rtf1\ansi\ansicpg1253\deff0{\fonttbl{\f0\fswiss\fcharset161 DejaVu Sans;}}{\colortbl;\red0\green0\blue0;");
            foreach (Color c in colors.Select(ColorTranslator.FromHtml))
            {
                sb.AppendFormat(@"\red{0}\green{1}\blue{2};", c.R, c.G, c.B);
            }

            sb.Append("}\n{\\info{\\title ").Append(RtfText(r.ReportName ?? "")).Append("}}\n");
            // One section per page: each starts on a new page of the page's size.
            for (int p = 0; p < pages.Count; p++)
            {
                string size = string.Format(@"\pgwsxn{0}\pghsxn{1}\marglsxn0\margrsxn0\margtsxn0\margbsxn0{2}", (int)pages[p].Width, (int)pages[p].Height, pages[p].Width > pages[p].Height ? @"\lndscpsxn" : "");
                sb.Append(p == 0 ? string.Format(@"\paperw{0}\paperh{1}\margl0\margr0\margt0\margb0\sectd", (int)pages[p].Width, (int)pages[p].Height) : @"\sect\sectd\sbkpage").Append(size).Append('\n');
                foreach (ReportItem item in pages[p].Items)
                {
                    sb.AppendFormat(@"{{\pard\plain\pvpg\phpg\posx{0}\posy{1}\absw{2}\absh-{3}\nowrap\li{4}\ri{7}\sb{5}\f0\fs{6}", (int)item.X, (int)item.Y, (int)item.W, (int)item.H, (int)item.PadLeft, (int)item.PadTop, (int)Math.Round(item.FontSize * 2), (int)item.PadRight);
                    sb.Append(item.Align == "Right" ? @"\qr" : item.Align == "Center" ? @"\qc" : @"\ql");
                    sb.Append(item.Border.Contains("Box") ? @"\box\brdrs\brdrw10" : "").Append(item.Border.Contains("Top") ? @"\brdrt\brdrs\brdrw10" : "").Append(item.Border.Contains("Bottom") ? @"\brdrb\brdrs\brdrw10" : "");
                    if (item.BackColor != null)
                    {
                        sb.Append(@"\cbpat").Append(colors.IndexOf(item.BackColor) + 2);
                    }

                    sb.Append(item.Bold ? @"\b" : "").Append(item.Italic ? @"\i" : "").Append(' ');
                    if (item.Image != null)
                    {
                        byte[] png = Png(item.Image);
                        using (Image image = Image.FromStream(new MemoryStream(png)))
                        {
                            RectangleF fit = Fit(image, 0, 0, (float)item.W, (float)item.H, false);
                            sb.AppendFormat(@"{{\pict\pngblip\picw{0}\pich{1}\picwgoal{2}\pichgoal{3} ", image.Width, image.Height, (int)(item.Clip ? image.Width * 15 : fit.Width), (int)(item.Clip ? image.Height * 15 : fit.Height));
                        }

                        sb.Append(BitConverter.ToString(png).Replace("-", "")).Append('}');
                    }
                    else
                    {
                        sb.Append(RtfText(item.Text ?? ""));
                    }

                    sb.Append("\\par}\n");
                }
            }

            sb.Append("\\pard\\plain\\par}\n");
            File.WriteAllText(fileName, sb.ToString(), Encoding.ASCII);
        }
    }
}
