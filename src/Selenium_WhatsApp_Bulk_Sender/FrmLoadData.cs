/*
 * Adds the rows of an xlsx file's first sheet to the numbers table. Choose File reads the file
 * into the sl field, fills both combo boxes from the header row and enables Load. Load then reads
 * from that same sl. It adds a ColN grid column for each sheet column it lacks, appends each data
 * row with sheet column c at grid index c + 4, and copies the chosen number and name columns into
 * the first two cells.
 */
using System;
using System.Windows.Forms;
using SpreadsheetLight;

namespace Selenium_WhatsApp_Bulk_Sender
{
    /// <summary>Adds the rows of an xlsx file's first sheet (first row = headers) to the numbers table.</summary>
    public class FrmLoadData : Form
    {
        private DataGridView dtgNumbers;
        private bool IsTrial;
        private SLDocument sl;
        private ComboBox cmbNumber = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, cmbName = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private Button btnLoad = new Button { Enabled = false };

        public FrmLoadData(DataGridView dtgNumbers, bool IsTrial)
        {
            this.dtgNumbers = dtgNumbers; this.IsTrial = IsTrial;
            Controls.AddRange(new Control[] { FrmMain.Put(new Button(), "Choose File", 20, 20, 100, 28),
                FrmMain.Put(new Label(), "Number column", 20, 65, 110, 20), FrmMain.Put(cmbNumber, "", 130, 62, 250, 24),
                FrmMain.Put(new Label(), "Name column", 20, 100, 110, 20), FrmMain.Put(cmbName, "", 130, 97, 250, 24), FrmMain.Put(btnLoad, "Load", 280, 140, 100, 30) });
            Controls[0].Click += btnBrowse_Click; btnLoad.Click += btnLoad_Click;
            FrmMain.Put(this, "Load Data (xlsx)", 0, 0, 410, 220);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog { Filter = "Excel File(*.xlsx)|*.xlsx" };
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                LoadFile(openFileDialog.FileName);
            }
        }

        private void LoadFile(string path)
        {
            try
            {
                // Any read error here, including a sheet with no columns (SelectedIndex 0 on an
                // empty list), ends in the catch. In that case Load stays as it was.
                sl = new SLDocument(path);
                cmbNumber.Items.Clear();
                cmbName.Items.Clear();
                // One entry per sheet column, so combo index i stands for sheet column i + 1 and
                // grid index i + 5.
                for (int c = 1; c <= sl.GetWorksheetStatistics().EndColumnIndex; c++)
                {
                    cmbNumber.Items.Add(sl.GetCellValueAsString(1, c));
                    cmbName.Items.Add(sl.GetCellValueAsString(1, c));
                }
                cmbNumber.SelectedIndex = 0;
                // Defaults the name to the second column, or to the first when the sheet has one
                // column (Min(1, 0) = 0).
                cmbName.SelectedIndex = Math.Min(1, cmbName.Items.Count - 1);
                btnLoad.Enabled = true;
            }
            catch
            {
                MessageBox.Show("Unable to read this file !!.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            int cols = sl.GetWorksheetStatistics().EndColumnIndex;
            // Starts after the extra columns the grid already has. With 7 grid columns (Col1,
            // Col2) and a 4-column sheet, i runs 3..4 and adds Col3 and Col4. A grid already wide
            // enough adds nothing.
            for (int i = dtgNumbers.ColumnCount - 4; i <= cols; i++)
            {
                dtgNumbers.Columns.Add("Col" + i, "Col" + i);
            }
            // Row 1 holds the headers, so data starts at row 2.
            for (int r = 2; r <= sl.GetWorksheetStatistics().EndRowIndex; r++)
            {
                // Rows 2..26 are the first 25 data rows, and the trial stops at row 27.
                if (IsTrial && r > 26)
                {
                    MessageBox.Show("This version will only load the first 25 Numbers !!.", "Trial Error");
                    break;
                }
                // Sized to the grid after columns were added. Extra grid columns beyond the
                // sheet's width stay null.
                object[] row = new object[dtgNumbers.ColumnCount];
                for (int c = 1; c <= cols; c++)
                {
                    // Sheet column 1 goes to grid index 5, which is Col1.
                    row[c + 4] = sl.GetCellValueAsString(r, c);
                }
                // The chosen combo index plus 5 points at that sheet column's copy in the same
                // row.
                row[0] = row[cmbNumber.SelectedIndex + 5];
                row[1] = row[cmbName.SelectedIndex + 5];
                // Rows are appended after any rows already in the table.
                dtgNumbers.Rows.Add(row);
            }
            Close();
        }
    }
}
