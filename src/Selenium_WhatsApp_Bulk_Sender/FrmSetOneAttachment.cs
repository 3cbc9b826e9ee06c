/*
 * Picks a file and a send-as type and writes them into columns 3 and 4 of the number grid. It
 * writes either the row given by index or, with -1, every row except the new-row placeholder.
 * Browse fills the path box from a file dialog; OK requires a non-blank path, writes the cells and
 * closes.
 */
using System;
using System.Windows.Forms;

namespace Selenium_WhatsApp_Bulk_Sender
{
    /// <summary>Writes an attachment's path and its send-as type into one row or every row (-1).</summary>
    public class FrmSetOneAttachment : Form
    {
        private DataGridView dtgNumbers;
        /// <summary>
        /// Index of the grid row to change, or -1 for every row.
        /// </summary>
        private int row;
        private TextBox txtFile = new TextBox();
        private ComboBox cmbSendAs = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

        public FrmSetOneAttachment(DataGridView dtgNumbers, int row)
        {
            this.dtgNumbers = dtgNumbers; this.row = row;
            // Controls indexes follow this AddRange order: 1 is Browse and 4 is OK.
            Controls.AddRange(new Control[] { FrmMain.Put(txtFile, "", 20, 20, 300, 24), FrmMain.Put(new Button(), "Browse", 330, 18, 80, 28),
                FrmMain.Put(new Label(), "Send As", 20, 63, 70, 20), FrmMain.Put(cmbSendAs, "", 90, 60, 230, 24), FrmMain.Put(new Button(), "OK", 330, 100, 80, 30) });
            Controls[1].Click += btnBrowse_Click; Controls[4].Click += btnOk_Click;
            // The same two texts that FrmSendAs offers; the selected one is stored as the row's
            // attach type.
            cmbSendAs.Items.AddRange(new object[] { "Documents", "Photos & Videos" });
            cmbSendAs.SelectedIndex = 0;
            FrmMain.Put(this, "Attachment", 0, 0, 440, 175);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                txtFile.Text = openFileDialog.FileName;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A path made only of spaces counts as blank and keeps the dialog open.
            if (txtFile.Text.Trim() == "")
            {
                MessageBox.Show("Please select the file first !!.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            foreach (DataGridViewRow r in dtgNumbers.Rows)
            {
                // With row -1 every row except the placeholder is written; with row 2 only index 2
                // is written; an index matching no row writes nothing.
                if (row == -1 ? !r.IsNewRow : r.Index == row)
                {
                    // A campaign start reads columns 3 and 4 back as the row's Attachment and
                    // AttachType.
                    r.Cells[3].Value = txtFile.Text;
                    r.Cells[4].Value = cmbSendAs.Text;
                }
            }
            Close();
        }
    }
}
