/*
 * Lets the user write one message and store it in the Message column (cell index 2) of the numbers
 * grid, either for one row or, when row is -1, for every filled row. The constructor lists [Name]
 * plus [Col1] to [ColN] for the given number of extra columns and prefills the text from the
 * chosen row. Double clicking a placeholder inserts it at the caret, and OK checks the text and
 * writes it.
 */
using System;
using System.Windows.Forms;

namespace Selenium_WhatsApp_Bulk_Sender
{
    /// <summary>Writes a message, with placeholders for the name and the extra columns, into one row or every row (-1).</summary>
    public class FrmSetOneMessage : Form
    {
        private DataGridView dtgNumbers;
        private int row;
        private TextBox txtMessage = new TextBox { Multiline = true };
        private ListBox lstPlaceholders = new ListBox();

        public FrmSetOneMessage(int extraColumns, DataGridView dtgNumbers, int row)
        {
            this.dtgNumbers = dtgNumbers; this.row = row;
            lstPlaceholders.Items.Add("[Name]");
            for (int i = 1; i <= extraColumns; i++)
            {
                lstPlaceholders.Items.Add("[Col" + i + "]");
            }
            // For -1 the box starts empty; otherwise the cell is read with "as string", so a
            // non-string value leaves the box empty.
            Controls.AddRange(new Control[] { FrmMain.Put(txtMessage, row > -1 ? dtgNumbers[2, row].Value as string : "", 20, 20, 360, 200),
                FrmMain.Put(new Label(), "Double click to insert", 390, 2, 130, 18), FrmMain.Put(lstPlaceholders, "", 390, 20, 130, 200), FrmMain.Put(new Button(), "OK", 420, 230, 100, 30) });
            // Controls[3] is the OK button only because of the order of the array added above.
            lstPlaceholders.DoubleClick += lstPlaceholders_DoubleClick; Controls[3].Click += btnOk_Click;
            FrmMain.Put(this, "Message", 0, 0, 550, 300);
        }

        private void lstPlaceholders_DoubleClick(object sender, EventArgs e)
        {
            if (lstPlaceholders.SelectedItem != null)
            {
                txtMessage.SelectedText = lstPlaceholders.SelectedItem.ToString();
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Text of only whitespace is refused and the form stays open.
            if (txtMessage.Text.Trim() == "")
            {
                MessageBox.Show("Please write the message first !!.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            foreach (DataGridViewRow r in dtgNumbers.Rows)
            {
                // With -1, every row except the grid's uncommitted new row gets the text;
                // otherwise only the row whose Index equals row does.
                if (row == -1 ? !r.IsNewRow : r.Index == row)
                {
                    r.Cells[2].Value = txtMessage.Text;
                }
            }
            Close();
        }
    }
}
