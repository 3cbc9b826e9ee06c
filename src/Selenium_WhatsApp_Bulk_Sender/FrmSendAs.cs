/*
 * Offers the two attachment send-as choices as buttons. Clicking either one copies its caption
 * into the caller's text box and closes, so the caller reads the choice from that box after the
 * dialog ends.
 */
using System;
using System.Windows.Forms;

namespace Selenium_WhatsApp_Bulk_Sender
{
    /// <summary>Chooses how an attachment is sent; the choice goes into the text box passed.</summary>
    public class FrmSendAs : Form
    {
        private TextBox txt;

        public FrmSendAs(TextBox txt)
        {
            this.txt = txt;
            Controls.AddRange(new Control[] { FrmMain.Put(new Button(), "Documents", 20, 20, 140, 30),
                FrmMain.Put(new Button { UseMnemonic = false }, "Photos & Videos", 170, 20, 140, 30) });
            // Indexes follow the AddRange order above: 0 is Documents and 1 is Photos & Videos.
            Controls[0].Click += Choose_Click;
            Controls[1].Click += Choose_Click;
            FrmMain.Put(this, "Send As", 0, 0, 340, 100);
        }

        private void Choose_Click(object sender, EventArgs e)
        {
            txt.Text = ((Button)sender).Text;
            Close();
        }
    }
}
