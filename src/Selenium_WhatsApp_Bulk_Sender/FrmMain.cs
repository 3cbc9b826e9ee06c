/*
 * Main window of the sender, holding the campaign state: loaded history, license data, settings,
 * the shared browser driver and the per-run report. Three label hover handlers tint a label while
 * the pointer is over it and clear the tint when it leaves, but only for labels whose Tag is null.
 * CheckChromeDriver locates chrome.exe and reads its major version from the file's version info.
 * It then reads the driver version recorded next to the executable and either runs the external
 * updater when no version is recorded or offers an update through button9_Click on a mismatch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Firefox;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using SpreadsheetLight;
using Selenium_WhatsApp_Bulk_Sender.Properties;
using Newtonsoft.Json;
using System.IO.Compression;
using SeleniumExtras.WaitHelpers;

namespace Selenium_WhatsApp_Bulk_Sender
{
    public partial class FrmMain : Form
    {

        private bool IsTrial;
        private bool IsLogged;
        private bool ValidReseller;
        private ResellerLicenseValidation licenseReseller;

        /// <summary>
        /// One Settings instance is created with the form and shared by every handler that reads or
        /// writes settings.
        /// </summary>
        private Settings settings = new Settings();

        private Boolean pressed = false;
        private Point pos;

        /// <summary>
        /// Flag shared by the campaign code and the cancel path; it starts false so a new run is
        /// not stopped at once.
        /// </summary>
        private bool Cancel = false;
        /// <summary>
        /// Field initializers run before the constructor body, so the saved history is already
        /// loaded by the time InitializeComponent runs.
        /// </summary>
        List<History> histories = History.LoadData();
        /// <summary>
        /// Both browser paths start empty and stay empty until code elsewhere assigns them.
        /// </summary>
        string FirefoxLocation = "", ChromeLocation = "";

        public FrmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Like the history list, the stored license is loaded during field initialization, before
        /// InitializeComponent, whatever the order in which the fields are declared.
        /// </summary>
        PurchaseCode prcode = PurchaseCode.LoadLicense();
        string ResellerKey = "", ResellerWebsite = "";

        #region Browser issues
        /// <summary>
        /// A single driver instance shared by the whole form, so only one automated browser session
        /// exists per window at a time.
        /// </summary>
        IWebDriver browser;
        #endregion

        /// <summary>
        /// Result rows for the current run are collected here and read later by the report
        /// features.
        /// </summary>
        List<ReportModel> report = new List<ReportModel>();

        private IContainer components;
        private Panel panel2;
        private Label lblNumbers;
        private Label lblSettings;
        private Panel panel1;
        private Label label2;
        private Label label1;
        private Label lblExit;
        private Label label3;
        private Panel pnlSettings;
        private Label label10;
        private Label label5;
        private Label label4;
        private Label label9;
        private NumericUpDown numWaitAfterXMessages;
        private Label label8;
        private NumericUpDown numSecondsAfterXMessages;
        private Label label6;
        private Label label7;
        private NumericUpDown numSecondsBetweenMessages;
        private ComboBox cmbBrowser;
        private Panel pnlNumbers;
        private Label lblMessages;
        private Label lblready;
        private Panel pnlMessages;
        private Button btnextMsg;
        private Panel pnlReady;
        private Label lblState;
        private PictureBox pictureBox2;
        private Button btnCancel;
        private Label lblsuccess;
        private Label lblFails;
        private Label label15;
        private Label label12;
        private Label lblAttachments;
        private Panel pnlAttachments;
        private Button btnNextattach;
        private Panel pnlWaitReady;
        private Button btnStartCampaign;
        private Label lblRevSecAfterwait;
        private Label lblRevWaitAfter;
        private Label lblRevSecBetweenmsgs;
        private Label label26;
        private Label label27;
        private Label label28;
        private Label label29;
        private Label label21;
        private Label lblRevTotalnumbers;
        private Label label20;
        private Label label16;
        private Panel pnlSetWaits;
        private PictureBox pictureBox1;
        private Panel pnlProcessSend;
        private Panel pnlStatAttach;
        private Label lblAttachSuccess;
        private Label lblAttachFail;
        private Label label33;
        private Label label34;
        private Button btnReport;
        private Label lblHistory;
        private Panel pnlHistory;
        private Label label37;
        private ListView LstHistory;
        private ColumnHeader CampaignName;
        private ColumnHeader TotalNumbers;
        private Label label36;
        private ContextMenuStrip cntMenuHistory;
        private ToolStripMenuItem deleteThisToolStripMenuItem;
        private ToolStripMenuItem clearAllToolStripMenuItem;
        private ColumnHeader Date;
        private ToolStripMenuItem viewThisReportToolStripMenuItem;
        private CheckBox chkAntiRobot;
        private GroupBox grpAdvancedSettings;
        private NumericUpDown numPageTimeout;
        private Label label41;
        private DataGridView dtgNumbers;
        private ContextMenuStrip cntxMenuNumbers;
        private ToolStripMenuItem loadDataxlsxToolStripMenuItem;
        private ToolStripMenuItem editNumberOfColumnsToolStripMenuItem;
        private System.Windows.Forms.Timer tmrShow;
        private ToolStripMenuItem clearAllRowsToolStripMenuItem;
        private ToolStripMenuItem deleteThisRowToolStripMenuItem;
        private Button btnAdvancedSettings;
        private Button button2;
        private Label label14;
        private Label label17;
        private Label label31;
        private Label label32;
        private DataGridViewTextBoxColumn Number;
        private DataGridViewTextBoxColumn Names;
        private DataGridViewTextBoxColumn Message;
        private DataGridViewTextBoxColumn AttachFile;
        private DataGridViewTextBoxColumn SendAs;
        private ToolStripMenuItem duplicateRowToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem setBulkMessageToolStripMenuItem;
        private ToolStripMenuItem setOneAttachmentToAllToolStripMenuItem;
        private ToolStripMenuItem editAttachmentForThisNumberToolStripMenuItem;
        private ToolStripMenuItem editMessageForThisNumberToolStripMenuItem;
        private ToolStripMenuItem clearAllMessagesToolStripMenuItem;
        private ToolStripMenuItem clearAllAttachmentsToolStripMenuItem;
        private Label label18;
        private NumericUpDown numMessageTimeout;
        private Label label19;
        private Label label11;
        private NumericUpDown numWaitAttachment;
        private Label label39;
        private Button button4;
        private Button button1;
        private Label label13;
        private Label lblChromeLoc;
        private Button button5;
        private Button button6;
        private Label label24;
        private Label lblFireLocation;
        private Label label25;
        private Label label30;
        private Button button8;
        private Button button7;
        private TextBox txtCamName;
        private Label label35;
        private Button button3;
        private Button button9;
        private Button btnShowMenu;
        private ContextMenuStrip menusettings;
        private ToolStripMenuItem updateChromeDriverToolStripMenuItem;
        private ToolStripMenuItem saveCampaignToolStripMenuItem;
        private ToolStripMenuItem loadCampaignToolStripMenuItem;
        private ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private ToolStripMenuItem whatsAppPhoneValidatorToolStripMenuItem;
        private Label lblTooltipTable;

        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void button2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The Tag check lets a label opt out of hover tinting, which is useful for a label that
        /// already shows a selected state. The colour is alpha 100 over RGB 45, 75, 109, a
        /// semi-transparent blue.
        /// </summary>
        private void lblHoverEffect_MouseHover(object sender, EventArgs e)
        {
            Label lbl = (Label)sender;
            if (lbl.Tag == null)
            {
                lbl.BackColor = Color.FromArgb(100, 45, 75, 109);
            }
        }

        /// <summary>
        /// Restores a transparent background on leave, again only for labels with a null Tag, so an
        /// opted-out label keeps whatever colour was set on it.
        /// </summary>
        private void lblHoverEffect_MouseLeave(object sender, EventArgs e)
        {
            Label lbl = (Label)sender;
            if (lbl.Tag == null)
            {
                lbl.BackColor = Color.Transparent;
            }
        }

        /// <summary>
        /// Applies the same tint as the hover handler on every mouse move, so the tint comes back
        /// if something cleared it while the pointer stayed over the label.
        /// </summary>
        private void lblHoverEffect_MouseMove(object sender, MouseEventArgs e)
        {
            Label lbl = (Label)sender;
            if (lbl.Tag == null)
            {
                lbl.BackColor = Color.FromArgb(100, 45, 75, 109);
            }
        }

        #region Setting Page Events & Functions

        string AttachmentsPath = "";

        #endregion
        private void CheckChromeDriver()
        {
            string chromeVersion = "";
            string CurrentDriverVer = "";

            // Looks in Program Files on the system drive first, then in the 32-bit Program Files
            // folder, and asks the user only when both are missing.
            string WhereIsChrome = Environment.GetEnvironmentVariable("systemdrive") + "\\Program Files\\Google\\Chrome\\Application\\chrome.exe";
            if (!File.Exists(WhereIsChrome))
            {
                WhereIsChrome = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + "\\Google\\Chrome\\Application\\chrome.exe";
                if (!File.Exists(WhereIsChrome))
                {
                    MessageBox.Show("Unable to find chrome.exe file, please select it from the file dialog will show now !!.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    OpenFileDialog ofd = new OpenFileDialog();
                    ofd.Filter = "EXE files(*.exe)|*.exe";

                    // If the user cancels the dialog, WhereIsChrome keeps the missing x86 path, so
                    // the version lookup below throws and chromeVersion stays empty.
                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        WhereIsChrome = ofd.FileName;
                    }
                }
            }

            try
            {
                // Only the major version is kept: a ProductVersion of 120.0.6099.110 splits on
                // dots to 120. This is the form compared with driver.version below.
                chromeVersion = FileVersionInfo.GetVersionInfo(WhereIsChrome).ProductVersion;
                chromeVersion = chromeVersion.Split('.')[0];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\nUnable to extract your chrome version !!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            try
            {
                // A missing or unreadable driver.version file is swallowed, which leaves
                // CurrentDriverVer empty and sends control into the first-download branch.
                CurrentDriverVer = File.ReadAllText(Application.StartupPath + "\\driver.version");
            }
            catch (Exception)
            { }

            // With no recorded driver version, the updater is launched and the method returns
            // without comparing versions. The check only happens on a later call, once the updater
            // has presumably written the file.
            if (CurrentDriverVer == "")
            {
                MessageBox.Show("We are downloading your chrome driver now, don't close the updater window until finish", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (!File.Exists(Application.StartupPath + "\\ChromeDriverUpdater.exe"))
                {
                    MessageBox.Show("Unable to find ChromeDriverUpdater.exe file!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                Process process = new Process();
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = Application.StartupPath + "\\ChromeDriverUpdater.exe";
                // The updatenow argument is passed to the external updater. The form is disabled
                // and this method waits for the updater to exit, painting the window meanwhile, so
                // the user cannot start a campaign while the driver is being replaced.
                startInfo.Arguments = "updatenow";
                process.StartInfo = startInfo;
                this.Enabled = false;
                process.Start();
                while (!process.WaitForExit(100))
                {
                    Application.DoEvents();
                }
                process.Dispose();
                // The form is re-enabled only after the updater exits. If Start throws, the
                // exception escapes and the form stays disabled.
                this.Enabled = true;
                return;
            }

            // The comparison is an exact string match. For example, a recorded 119 against a
            // Chrome major version of 120 prompts the user. If the Chrome version could not be
            // read, its empty value also counts as a mismatch and prompts.
            if (CurrentDriverVer != "" && CurrentDriverVer != chromeVersion)
            {
                if (MessageBox.Show("Your Chrome version doesn't match the current chrome driver version, do you want to update it?", "Chrome Driver Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Passes null for sender and args, so button9_Click runs with no real event
                    // data when it handles the update request.
                    button9_Click(null, null);
                }
            }
        }
    }
}
