/*
 * Builds a fixed dialog with one captioned numeric box per custom label setting, each filled from
 * Settings.Default. The constructor calls AddRow once per setting, and each call stacks its row
 * below the one before, so the order of calls sets the order on screen. Only the OK click writes
 * the box values back into Settings.Default; Cancel, Escape or closing the window leave them
 * unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using HotelDesk.Properties;

namespace HotelDesk.Reporting
{
    /// <summary>
    /// Edits the sizes of the "Custom" customer label (columns and millimetres) and stores them in the
    /// settings on OK; the labels report reads them when it lays the labels out.
    /// </summary>
    public class LabelSettingsForm : Form
    {
        /// <summary>
        /// One box per setting, kept as fields so okBtn_Click can read them back in the same
        /// pairing the constructor used to fill them.
        /// </summary>
        private readonly NumericUpDown columnsNum, topMarginNum, leftMarginNum, horizontalDistanceNum, verticalDistanceNum,
            leftPaddingNum, topPaddingNum, widthNum, heightNum;
        /// <summary>
        /// Count of rows placed so far; AddRow reads it for the row's top and then increments it.
        /// </summary>
        private int row;

        public LabelSettingsForm()
        {
            Text = "Ρυθμίσεις Ετικέτας Custom";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(330, 345);

            Settings s = Settings.Default;
            // The column count takes whole numbers only, with step 1; every other row has one
            // decimal place and steps by 0.5 mm.
            columnsNum = AddRow("Αριθμός στηλών:", s.CustomLabelColumnsCount, 1, 20, 0);
            topMarginNum = AddRow("Άνω περιθώριο σελίδας (mm):", s.CustomLabelTopMargin, 0, 200, 1);
            leftMarginNum = AddRow("Αριστερό περιθώριο σελίδας (mm):", s.CustomLabelLeftMargin, 0, 200, 1);
            horizontalDistanceNum = AddRow("Οριζόντια απόσταση (mm):", s.CustomLabelHorizontalDistance, 0, 200, 1);
            verticalDistanceNum = AddRow("Κατακόρυφη απόσταση (mm):", s.CustomLabelVerticalDistance, 0, 200, 1);
            leftPaddingNum = AddRow("Αριστερό εσωτ. περιθώριο (mm):", s.CustomLabelLeftPadding, 0, 100, 1);
            topPaddingNum = AddRow("Άνω εσωτ. περιθώριο (mm):", s.CustomLabelTopPadding, 0, 100, 1);
            // Width and height start at 1 rather than 0, so a label can never be saved with no
            // size.
            widthNum = AddRow("Πλάτος ετικέτας (mm):", s.CustomLabelWidth, 1, 300, 1);
            heightNum = AddRow("Ύψος ετικέτας (mm):", s.CustomLabelHeight, 1, 300, 1);

            // The buttons sit at y 308, below the ninth and last row, which starts at 12 + 8 × 32
            // = 268.
            Button okBtn = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(162, 308), Size = new Size(75, 25) };
            Button cancelBtn = new Button { Text = "Άκυρο", DialogResult = DialogResult.Cancel, Location = new Point(243, 308), Size = new Size(75, 25) };
            // Only OK writes the settings; Cancel has no handler, so it discards the edits.
            okBtn.Click += okBtn_Click;
            Controls.Add(okBtn);
            Controls.Add(cancelBtn);
            AcceptButton = okBtn;
            CancelButton = cancelBtn;
        }

        /// <summary>
        /// The row's top is 12 + row × 32, so the third row (row 2) starts at 76, and its caption
        /// goes 3 px lower, at 79, to line up with the box text.
        /// </summary>
        private NumericUpDown AddRow(string caption, decimal value, decimal min, decimal max, int decimals)
        {
            int top = 12 + row++ * 32;
            Controls.Add(new Label { Text = caption, AutoSize = true, Location = new Point(12, top + 3) });
            NumericUpDown num = new NumericUpDown
            {
                Minimum = min, Maximum = max, DecimalPlaces = decimals, Increment = decimals == 0 ? 1 : 0.5m,
                Location = new Point(228, top), Size = new Size(90, 20),
            };
            // NumericUpDown rejects a Value outside Minimum..Maximum, so the stored value is
            // clamped first; for example, a stored width of 350 shows as 300 and a top margin of
            // −5 shows as 0.
            num.Value = Math.Max(min, Math.Min(max, value));
            Controls.Add(num);
            return num;
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            Settings s = Settings.Default;
            s.CustomLabelColumnsCount = columnsNum.Value;
            s.CustomLabelTopMargin = topMarginNum.Value;
            s.CustomLabelLeftMargin = leftMarginNum.Value;
            s.CustomLabelHorizontalDistance = horizontalDistanceNum.Value;
            s.CustomLabelVerticalDistance = verticalDistanceNum.Value;
            s.CustomLabelLeftPadding = leftPaddingNum.Value;
            s.CustomLabelTopPadding = topPaddingNum.Value;
            s.CustomLabelWidth = widthNum.Value;
            s.CustomLabelHeight = heightNum.Value;
        }
    }
}
