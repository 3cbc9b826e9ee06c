/*
 * Licence dialog whose DialogResult decides whether the program goes on. Free Trial carries
 * DialogResult.OK. Activate checks the trimmed code through the virtual Activate and sets Yes on
 * success. Closing any other way, such as with Exit, Escape through CancelButton, or the window's
 * close box, ends the process when the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Selenium_WhatsApp_Bulk_Sender
{
    /// <summary>The free trial (OK) or a code the licence server accepts (Yes); closed otherwise, it ends the program at once.</summary>
    public class FrmLicense : Form
    {
        protected TextBox txtCode = new TextBox();
        protected Button btnTrial = new Button { DialogResult = DialogResult.OK };

        public FrmLicense()
        {
            var btnActivate = FrmMain.Put(new Button(), "Activate", 20, 80, 100, 30);
            var btnExit = FrmMain.Put(new Button { DialogResult = DialogResult.Cancel }, "Exit", 260, 80, 100, 30);
            btnActivate.Click += btnActivate_Click;
            this.Controls.AddRange(new Control[] { FrmMain.Put(new Label(), "License Code :", 20, 15, 340, 20), FrmMain.Put(txtCode, "", 20, 40, 340, 23), btnActivate, FrmMain.Put(btnTrial, "Free Trial", 140, 80, 100, 30), btnExit });
            this.CancelButton = btnExit;
            this.ClientSize = new Size(380, 125);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "License";
        }

        /// <summary>
        /// Virtual so a derived dialog can substitute its own check. Here the trimmed code is
        /// passed to LicenseActivation.CheckLicense with "true".
        /// </summary>
        protected virtual bool Activate(string code)
        {
            return LicenseActivation.CheckLicense(code, "true");
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            // A code of only spaces counts as empty.
            if (txtCode.Text.Trim() == "")
            {
                MessageBox.Show("Please enter your license code first !!.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (!Activate(txtCode.Text.Trim()))
            {
                MessageBox.Show("Your license code is not valid !!.", "Invalid License", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Setting DialogResult closes a dialog shown with ShowDialog, and Yes lets
            // OnFormClosed keep the program running.
            this.DialogResult = DialogResult.Yes;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // Only OK (trial) and Yes (activated) survive. Any other result calls
            // Environment.Exit(0), which ends the whole process.
            if (this.DialogResult != DialogResult.OK && this.DialogResult != DialogResult.Yes)
            {
                Environment.Exit(0);
            }
        }
    }
}
