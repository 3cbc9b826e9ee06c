/*
 * Runs the start-up licence gate after first opening the settings panel. If res.bin exists, it
 * reads the reseller details and the reseller licence, reopening the licence dialog when the trial
 * is used or the licence has expired. It exits on a bad file or a clock that runs behind the last
 * recorded use. Otherwise it disables the form and asks for a purchase code, or, when a code is
 * already stored, checks it online and looks for a newer version on a worker thread. The
 * chklcs.bin schedule decides whether that online check is due; the form is enabled again at the
 * end.
 */
using Newtonsoft.Json;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using SpreadsheetLight;
using System;
using System.Collections.Concurrent;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Selenium_WhatsApp_Bulk_Sender
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Form Load runs before the window first shows; the only await is in the non-reseller
        /// path, and the form stays disabled while it is pending.
        /// </summary>
        private async void Form1_Load(object sender, EventArgs e)
        {
			// Called with null arguments because the handler ignores them; it makes settings the
			// starting panel.
			lblSettings_Click(null, null);
            cmbBrowser.SelectedIndex = 0;
            dtgNumbers.Dock = System.Windows.Forms.DockStyle.Fill;
            // ValidReseller is set true only inside this branch, so without res.bin the
            // purchase-code path below always runs.
            if (File.Exists(Application.StartupPath + "\\res.bin"))
            {
                try
                {
                    // A missing key or malformed JSON throws and lands in the catch at the end of
                    // this branch, which shows an error and exits.
                    dynamic x = JsonConvert.DeserializeObject(File.ReadAllText(Application.StartupPath + "\\res.bin"));
                    // Both Key and ID must be present; either one missing goes to the else that
                    // exits.
                    if ((string)x.Key != null && (string)x.ID != null)
                    {
                        // ID holds base64 text whose UTF-8 decoding must contain "reseller"; text
                        // that is not valid base64 throws and is caught below.
                        if (Encoding.UTF8.GetString(Convert.FromBase64String((string)x.ID)).Contains("reseller"))
                        {
                            ValidReseller = true;
                        }
                        else
                        {
                            MessageBox.Show("Invalid Reseller Version !!");
                            Application.Exit();
                            return;
                        }
                        ResellerKey = (string)x.Key;
                        ResellerWebsite = (string)x.Website;
                        licenseReseller = ResellerLicenseValidation.LoadLicense();
                        // The licence is reloaded after each dialog so the next test sees whatever
                        // the dialog stored.
                        if (licenseReseller.TrialUsed)
                        {
                            var frm_l = new FrmLicenseReseller((string)x.Key);
                            frm_l.ShowDialog();
                            licenseReseller = ResellerLicenseValidation.LoadLicense();
                        }
                        if (licenseReseller.DateExpiry < DateTime.Now)
                        {
                            MessageBox.Show("Your license has expired, please enter a new one.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            var frm_l = new FrmLicenseReseller((string)x.Key);
                            frm_l.ShowDialog();
                            licenseReseller = ResellerLicenseValidation.LoadLicense();
                        }
                        // A last use later than the current local time means the clock has been
                        // moved back, so the program exits.
                        if (licenseReseller.LastUseTime > DateTime.Now)
                        {
                            MessageBox.Show("An error has occurred with your system DateTime.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            Application.Exit();
                            return;
                        }
                    }
                    else { MessageBox.Show("Invalid Reseller Version !!"); Application.Exit(); return; }
                }
                catch (Exception) { MessageBox.Show("Error While Loading The Reseller Version !!.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand); Application.Exit(); }
            }
            if (ValidReseller == false)
            {
                // Disabled so nothing on the form can be used while dialogs and the awaited online
                // check run; re-enabled at the end of this branch.
                this.Enabled = false;
                // An empty stored code means no purchase code yet; an OK from the licence dialog
                // marks a trial, any other result a full licence, and the scheduled check below is
                // skipped.
                if (prcode.Code == "")
                {
                    FrmLicense frm = new FrmLicense();
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        IsTrial = true;
                        MessageBox.Show("You are using the trial version, you are limited to extract only 20 eMails.", "Free Trial", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                        IsTrial = false;
                    prcode = PurchaseCode.LoadLicense();
                    IsLogged = true;
                }
                if (IsLogged == false)
                {
                    bool WasChecked = false;
                    bool IsValid = false;
                    bool CheckTheLicenseNow = false;
                    // chklcs.bin holds nextcheck as a DateTime tick count in a string and a cycle
                    // name that sets the next interval.
                    string chklcsFile = Application.StartupPath + "\\chklcs.bin";
                    try
                    {
                        if (File.Exists(chklcsFile))
                        {
                            dynamic x = JsonConvert.DeserializeObject(File.ReadAllText(chklcsFile));
                            // A due check advances the cycle one step and rewrites the file; for
                            // example "1day" becomes "2day" with the next check two days ahead.
                            // "5day" rewrites itself, so the interval stays at five days, and an
                            // unknown cycle leaves the file unchanged.
                            if (new DateTime(long.Parse((string)x.nextcheck)) < DateTime.Now)
                            {
                                CheckTheLicenseNow = true;
                                if ((string)x.cycle == "1hour")
                                {
                                    File.WriteAllText(chklcsFile, "{\"nextcheck\":\"" + DateTime.Now.AddHours(12).Ticks.ToString() + "\",\"cycle\":\"3hour\"}");
                                }
                                else if ((string)x.cycle == "3hour")
                                {
                                    File.WriteAllText(chklcsFile, "{\"nextcheck\":\"" + DateTime.Now.AddHours(12).Ticks.ToString() + "\",\"cycle\":\"6hour\"}");
                                }
                                else if ((string)x.cycle == "6hour")
                                {
                                    File.WriteAllText(chklcsFile, "{\"nextcheck\":\"" + DateTime.Now.AddHours(12).Ticks.ToString() + "\",\"cycle\":\"9hour\"}");
                                }
                                else if ((string)x.cycle == "9hour")
                                {
                                    File.WriteAllText(chklcsFile, "{\"nextcheck\":\"" + DateTime.Now.AddHours(12).Ticks.ToString() + "\",\"cycle\":\"12hour\"}");
                                }
                                else if ((string)x.cycle == "12hour")
                                {
                                    File.WriteAllText(chklcsFile, "{\"nextcheck\":\"" + DateTime.Now.AddDays(1).Ticks.ToString() + "\",\"cycle\":\"1day\"}");
                                }
                                else if ((string)x.cycle == "1day")
                                {
                                    File.WriteAllText(chklcsFile, "{\"nextcheck\":\"" + DateTime.Now.AddDays(2).Ticks.ToString() + "\",\"cycle\":\"2day\"}");
                                }
                                else if ((string)x.cycle == "2day")
                                {
                                    File.WriteAllText(chklcsFile, "{\"nextcheck\":\"" + DateTime.Now.AddDays(5).Ticks.ToString() + "\",\"cycle\":\"5day\"}");
                                }
                                else if ((string)x.cycle == "5day")
                                {
                                    File.WriteAllText(chklcsFile, "{\"nextcheck\":\"" + DateTime.Now.AddDays(5).Ticks.ToString() + "\",\"cycle\":\"5day\"}");
                                }
                            }
                            else
                            {
                                // Not yet due: the licence counts as valid without any network
                                // call.
                                CheckTheLicenseNow = false;
                                IsValid = true;
                            }
                        }
                        else
                        {
                            // No schedule file: check now and start the chain at "1hour", one hour
                            // ahead.
                            CheckTheLicenseNow = true;
                            File.WriteAllText(chklcsFile, "{\"nextcheck\":\"" + DateTime.Now.AddHours(1).Ticks.ToString() + "\",\"cycle\":\"1hour\"}");
                        }
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message); }
                    // The network work runs off the UI thread; after the await the code continues
                    // on the UI thread.
                    await Task.Run(() =>
                   {
                       if (CheckTheLicenseNow)
                       {
                           // The online result replaces IsValid, and the version check runs in the
                           // same block, so both happen only when a check is due.
                           IsValid = LicenseActivation.CheckLicense(prcode.Code, "false");
                           try
                           {
                               dynamic prd = null;
                               string s = Application.ProductVersion.ToString();
                               // The version from the server is compared as a string with the
                               // product version; any difference except an empty server value
                               // offers the update.
                               prd = JsonConvert.DeserializeObject(new WebClient().DownloadString(ProductInfo.Server + "/Products/GetProductVersion?productId=" + ProductInfo.GetProductSlug()));
                               if (s != (string)prd.version)
                               {
                                   if ((string)prd.version != "")
                                   {
                                       if (MessageBox.Show("A new version(" + (string)prd.version + ") is available, Download & Install now ?", "New Update Available", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                                       {
                                           // Invoke moves the update dialog onto the UI thread,
                                           // because this code runs inside Task.Run.
                                           Invoke(new Action(() =>
                                           {
                                               FrmUpdates updForm = new FrmUpdates(IsTrial, prcode, true, ValidReseller, licenseReseller, ResellerWebsite);
                                               updForm.ShowDialog();
                                           }));
                                       }
                                   }
                               }
                           }
                           catch (Exception ex)
                           {
                               MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                           }
                       }
                   });
                    // Reached with IsValid false after a failed online check or a schedule file
                    // that could not be read; the licence dialog is shown and the stored code
                    // reloaded.
                    if (IsValid == false)
                    {
                        FrmLicense frm = new FrmLicense();
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            IsTrial = true;
                            MessageBox.Show("You are using the trial version, you are limited to extract only 20 eMails.", "Free Trial", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                            IsTrial = false;
                        prcode = PurchaseCode.LoadLicense();
                    }
                    IsLogged = true;
                }
                if (IsLogged == false)
                {
                    Application.Exit();
                }
                this.Enabled = true;
            }
        }
    }
}
