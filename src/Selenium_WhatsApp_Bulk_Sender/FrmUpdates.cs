/*
 * Compares the installed version with the latest one from the product server and can download and
 * run the setup. The constructor builds the download URL once, and after the form first appears
 * CheckVersion fetches the version JSON and enables the download button. A successful download
 * sets DialogResult to OK, and OnFormClosed then ends the whole process.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Selenium_WhatsApp_Bulk_Sender
{
    /// <summary>The installed and the latest version; "Download & Install" (at once with startNow) starts the setup and ends the program at once.</summary>
    public class FrmUpdates : Form
    {
        private readonly Label lblLatest = FrmMain.Put(new Label(), "Latest Version : ----", 20, 40, 340, 20);
        private readonly Button btnDownload = FrmMain.Put(new Button { Enabled = false }, "Download && Install", 20, 75, 160, 30);
        private readonly string setupUrl;

        public FrmUpdates(bool IsTrial, PurchaseCode prcode, bool startNow, bool ValidReseller, ResellerLicenseValidation licenseReseller, string ResellerWebsite)
        {
            // Example: with ValidReseller false the URL is the server address, then
            // "/Products/Download?productId=" and the slug, then "&code=" and prcode.Code. With
            // ValidReseller true it uses ResellerWebsite and "&license=" with
            // licenseReseller.Code, and only that object is read.
            setupUrl = (ValidReseller ? ResellerWebsite : ProductInfo.Server) + "/Products/Download?productId=" + ProductInfo.GetProductSlug()
                + (ValidReseller ? "&license=" + licenseReseller.Code : "&code=" + prcode.Code);
            btnDownload.Click += btnDownload_Click;
            this.Controls.AddRange(new Control[] { FrmMain.Put(new Label(), "Installed Version : " + Application.ProductVersion, 20, 15, 340, 20), lblLatest, btnDownload, FrmMain.Put(new Button { DialogResult = DialogResult.Cancel }, "Close", 260, 75, 100, 30) });
            this.ClientSize = new Size(380, 120);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Check For Updates";
            // The check starts when the form is first shown. The blocking download runs on the UI
            // thread.
            this.Shown += (s, e) => CheckVersion(startNow);
        }

        private void CheckVersion(bool startNow)
        {
            try
            {
                dynamic prd = JsonConvert.DeserializeObject(new WebClient().DownloadString(ProductInfo.Server + "/Products/GetProductVersion?productId=" + ProductInfo.GetProductSlug()));
                lblLatest.Text = "Latest Version : " + (string)prd.version;
                btnDownload.Enabled = (string)prd.version != "" && (string)prd.version != Application.ProductVersion;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to check for updates !!.\r\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // After a failure the button stays disabled, so startNow downloads nothing.
                return;
            }
            // With startNow, the download starts without a click, but only when the check found a
            // different version.
            if (startNow && btnDownload.Enabled)
            {
                btnDownload_Click(null, null);
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // Only a successful download sets OK. The Close button gives Cancel, so closing that
            // way keeps the program running.
            if (this.DialogResult == DialogResult.OK)
            {
                Environment.Exit(0);
            }
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            // Each download writes to the same Setup.exe in the temp folder and replaces the
            // earlier one.
            string setup = Path.Combine(Path.GetTempPath(), "Setup.exe");
            try
            {
                new WebClient().DownloadFile(setupUrl, setup);
                Process.Start(setup);
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
