/*
 * Sets how many extra columns follow the grid's five fixed columns. The constructor shows the
 * current extra-column count in the spinner. OK then adds or removes columns at the right end of
 * the shared grid until the count matches, and closes the dialog.
 */
using System;
using System.Windows.Forms;

namespace Selenium_WhatsApp_Bulk_Sender
{
    /// <summary>Sets how many extra columns Col1..ColN follow the table's five fixed columns.</summary>
    public class FrmEditColumnNumbers : Form
    {
        private DataGridView dtgNumbers;
        private NumericUpDown numColumns = new NumericUpDown();

        public FrmEditColumnNumbers(DataGridView dtgNumbers)
        {
            this.dtgNumbers = dtgNumbers;
            Controls.AddRange(new Control[] { FrmMain.Put(new Label(), "Extra columns", 20, 23, 100, 20),
                FrmMain.Put(numColumns, "", 120, 20, 80, 24), FrmMain.Put(new Button(), "OK", 120, 60, 80, 30) });
            // Controls[2] is the OK button because of the order of the AddRange above.
            numColumns.Value = dtgNumbers.ColumnCount - 5; Controls[2].Click += btnOk_Click;
            FrmMain.Put(this, "Edit Number Of Columns", 0, 0, 240, 140);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            while (dtgNumbers.ColumnCount - 5 < numColumns.Value)
            {
                // Each new column is named after its position among the extra columns: with the
                // five fixed columns and no extras, ColumnCount - 4 is 1, so the first added
                // column is Col1.
                dtgNumbers.Columns.Add("Col" + (dtgNumbers.ColumnCount - 4), "Col" + (dtgNumbers.ColumnCount - 4));
            }
            while (dtgNumbers.ColumnCount - 5 > numColumns.Value)
            {
                // Removal always takes the last column, so the highest-numbered ColN goes first.
                dtgNumbers.Columns.RemoveAt(dtgNumbers.ColumnCount - 1);
            }
            Close();
        }
    }
}
