/*
 * Shows a caller's PrintDocument in a PrintPreviewControl, with a toolbar for printing, paging,
 * zoom and closing. It hooks the document's print events to count the pages of each run, then,
 * once a run ends, it clamps the current page and updates the page label. The Previous and Next
 * buttons and the PageUp and PageDown keys all go through ShowPage, which keeps the page inside
 * the counted range. Closing the form removes the hooks and gives the document a standard print
 * controller again.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using HotelDesk.Properties;

namespace HotelDesk.Reporting
{
    /// <summary>
    /// Previews a document page by page (reports, grid and timeline prints) and prints it from the preview.
    /// </summary>
    public class PrintPreviewForm : Form
    {
        /// <summary>
        /// The document belongs to the caller and can outlive this form, which is why the closing
        /// handler removes every hook added here.
        /// </summary>
        private readonly PrintDocument document;
        private readonly PrintPreviewControl preview = new PrintPreviewControl();
        private readonly ToolStripLabel pageLabel = new ToolStripLabel();
        private readonly ToolStripComboBox zoomCmbBox = new ToolStripComboBox();
        /// <summary>
        /// Pages produced by the latest run, whether a preview or a real print; BeginPrint resets
        /// it and each PrintPage adds one.
        /// </summary>
        private int pageCount;

        public PrintPreviewForm(PrintDocument document)
        {
            this.document = document;
            Text = "Προεπισκόπηση Εκτύπωσης";
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            // KeyPreview lets the form see Escape, PageUp and PageDown even while the preview or
            // the toolbar has focus.
            KeyPreview = true;

            ToolStrip toolStrip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
            toolStrip.Items.Add(new ToolStripButton("Εκτύπωση...", Resources.Print16x, (s, e) => PrintFromPreview()));
            toolStrip.Items.Add(new ToolStripSeparator());
            // StartPage is zero-based; ShowPage clamps it, so Previous on the first page stays on
            // page 0.
            toolStrip.Items.Add(new ToolStripButton("◀ Προηγούμενη", null, (s, e) => ShowPage(preview.StartPage - 1)));
            toolStrip.Items.Add(pageLabel);
            toolStrip.Items.Add(new ToolStripButton("Επόμενη ▶", null, (s, e) => ShowPage(preview.StartPage + 1)));
            toolStrip.Items.Add(new ToolStripSeparator());
            toolStrip.Items.Add(new ToolStripLabel("Ζουμ:"));
            zoomCmbBox.DropDownStyle = ComboBoxStyle.DropDownList;
            zoomCmbBox.Width = 140;
            zoomCmbBox.Items.AddRange(new object[] { "Ολόκληρη σελίδα", "50%", "75%", "100%", "150%", "200%" });
            // Index 0 is the whole-page entry, which matches the AutoZoom = true set on the
            // preview below.
            zoomCmbBox.SelectedIndex = 0;
            // The handler is attached after the initial selection, so SetZoom does not run during
            // construction.
            zoomCmbBox.SelectedIndexChanged += (s, e) => SetZoom();
            toolStrip.Items.Add(zoomCmbBox);
            toolStrip.Items.Add(new ToolStripSeparator());
            toolStrip.Items.Add(new ToolStripButton("Κλείσιμο", null, (s, e) => Close()));

            preview.Dock = DockStyle.Fill;
            preview.AutoZoom = true;
            preview.UseAntiAlias = true;
            preview.Document = document;
            Controls.Add(preview);
            // The toolbar is added last so it docks first, at the top, and the fill-docked preview
            // takes the space that remains.
            Controls.Add(toolStrip);

            // The page count is known once the preview has run the document.
            document.BeginPrint += Document_BeginPrint;
            document.PrintPage += Document_PrintPage;
            document.EndPrint += Document_EndPrint;
            FormClosed += (s, e) =>
            {
                document.BeginPrint -= Document_BeginPrint;
                document.PrintPage -= Document_PrintPage;
                document.EndPrint -= Document_EndPrint;
                // The preview leaves the document on its preview controller; a later print must reach the printer.
                document.PrintController = new StandardPrintController();
            };
            KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Escape) Close();
                else if (e.KeyCode == Keys.PageDown) ShowPage(preview.StartPage + 1);
                else if (e.KeyCode == Keys.PageUp) ShowPage(preview.StartPage - 1);
            };
        }

        /// <summary>
        /// The count restarts at each run, so re-rendering or printing does not add to the old
        /// total.
        /// </summary>
        private void Document_BeginPrint(object sender, PrintEventArgs e) => pageCount = 0;

        private void Document_PrintPage(object sender, PrintPageEventArgs e) => pageCount++;

        /// <summary>
        /// EndPrint fires while the document is still being rendered; BeginInvoke posts ShowPage to
        /// run afterwards, and it then re-clamps the current page to the new count.
        /// </summary>
        private void Document_EndPrint(object sender, PrintEventArgs e) => BeginInvoke((Action)(() => ShowPage(preview.StartPage)));

        private void ShowPage(int page)
        {
            // With pageCount 3, a request for 5 becomes min(5, 2) = 2 and a request for −1 becomes
            // 0; with pageCount 0 the upper bound is max(0, −1) = 0.
            page = Math.Max(0, Math.Min(page, Math.Max(0, pageCount - 1)));
            preview.StartPage = page;
            // The label shows a one-based page number, and its total is at least 1 even when no
            // pages were counted.
            pageLabel.Text = string.Format("Σελίδα {0} από {1}", page + 1, Math.Max(1, pageCount));
        }

        private void SetZoom()
        {
            if (zoomCmbBox.SelectedIndex == 0)
            {
                preview.AutoZoom = true;
            }
            else
            {
                preview.AutoZoom = false;
                // Every entry after index 0 must be a number followed by %; for example, "150%"
                // becomes 150 / 100.0 = 1.5.
                preview.Zoom = int.Parse(zoomCmbBox.Text.TrimEnd('%')) / 100.0;
            }
        }

        /// <summary>Prints on the printer chosen in the print dialog, leaving the preview open.</summary>
        private void PrintFromPreview()
        {
            try
            {
                // The dialog opens on the document's current printer settings.
                using (PrintDialog printDialog = new PrintDialog { PrinterSettings = document.PrinterSettings, UseEXDialog = true })
                {
                    if (printDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        document.PrinterSettings = printDialog.PrinterSettings;
                        // The preview left its own controller on the document, so it is replaced
                        // here to send the output to the printer. A StandardPrintController also
                        // shows no progress dialog.
                        document.PrintController = new StandardPrintController();
                        // A real print also raises BeginPrint, PrintPage and EndPrint, so the page
                        // count and the page label are refreshed from this run.
                        document.Print();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
            finally
            {
                // The cursor is restored on every path, including a cancelled dialog and a failed
                // print.
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
