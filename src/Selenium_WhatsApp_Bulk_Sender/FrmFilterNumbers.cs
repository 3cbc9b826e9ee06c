/*
 * Checks pasted numbers through WhatsApp Web. Start cleans the pasted lines, then runs the browser
 * work on a worker thread: it starts a driver, opens WhatsApp Web, and tries to open a chat for
 * each number in turn. Each result is marshalled back to the UI thread, which adds the number to
 * one of two lists and updates the counters. When the run ends, by finishing or by a caught
 * exception, the browser is quit and Start is enabled again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using bulk_sender;
using OpenQA.Selenium;
using Selenium_WhatsApp_Bulk_Sender.SeleniumClasses;

namespace Selenium_WhatsApp_Bulk_Sender
{
    /// <summary>Checks pasted numbers through WhatsApp Web and lists those on WhatsApp and those not.</summary>
    public class FrmFilterNumbers : Form
    {
        private bool IsTrial;
        private TextBox txtNumbers;
        private Button btnStart;
        private ListBox lstValid, lstInvalid;
        private Label lblValid, lblInvalid;

        public FrmFilterNumbers(bool IsTrial)
        {
            this.IsTrial = IsTrial;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            txtNumbers = new TextBox(); btnStart = new Button(); lstValid = new ListBox(); lstInvalid = new ListBox(); lblValid = new Label(); lblInvalid = new Label();
            txtNumbers.Multiline = true;
            txtNumbers.ScrollBars = ScrollBars.Vertical;
            Controls.Add(FrmMain.Put(new Label(), "Numbers (one a line) :", 10, 10, 180, 20));
            Controls.Add(FrmMain.Put(txtNumbers, "", 10, 35, 180, 320));
            Controls.Add(FrmMain.Put(btnStart, "Start", 10, 365, 180, 30));
            Controls.Add(FrmMain.Put(lblValid, "On WhatsApp : 0", 200, 10, 180, 20));
            Controls.Add(FrmMain.Put(lstValid, "", 200, 35, 180, 360));
            Controls.Add(FrmMain.Put(lblInvalid, "Not on WhatsApp : 0", 390, 10, 180, 20));
            Controls.Add(FrmMain.Put(lstInvalid, "", 390, 35, 180, 360));
            btnStart.Click += btnStart_Click;
            ClientSize = new Size(580, 405);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "WhatsApp Phone Validator";
        }

        /// <summary>The pasted numbers, cleaned like the numbers table does; the trial keeps the first 25.</summary>
        private List<string> ReadNumbers()
        {
            List<string> numbers = new List<string>();
            foreach (string line in txtNumbers.Lines)
            {
                // Strips formatting characters only, so "+1 (555) 123-4567" becomes "15551234567".
                // Letters or dots are kept as typed.
                string number = line.Replace("+", "").Replace("-", "").Replace(" ", "").Replace("(", "").Replace(")", "");
                if (number != "")
                {
                    numbers.Add(number);
                }
            }
            // With 30 numbers the trial keeps indexes 0..24 and drops 5 with RemoveRange(25, 5).
            // At 25 or fewer nothing is dropped.
            if (IsTrial && numbers.Count > 25)
            {
                MessageBox.Show("This version will only check the first 25 Numbers !!.", "Trial Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                numbers.RemoveRange(25, numbers.Count - 25);
            }
            return numbers;
        }

        private async void btnStart_Click(object sender, EventArgs e)
        {
            List<string> numbers = ReadNumbers();
            if (numbers.Count == 0)
            {
                MessageBox.Show("Please enter the numbers first !!.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Disabled so a second run cannot start while this one still drives the browser.
            btnStart.Enabled = false;
            lstValid.Items.Clear();
            lstInvalid.Items.Clear();
            // The same 60-second timeout is used for loading WhatsApp Web and for each chat.
            Settings settings = new Settings { PageTimeout = 60 };
            // Declared outside the lambda so the driver can still be quit after the task, even
            // when a later step throws.
            IWebDriver browser = null;
            try
            {
                await Task.Run(() =>
                {
                    browser = SeleniumDriver.Start(settings);
                    WhatsAppWeb.Open(browser, settings.PageTimeout);
                    foreach (string number in numbers)
                    {
                        // A chat is opened with an empty message, and the returned flag alone
                        // decides which list the number goes to.
                        bool valid = WhatsAppWeb.OpenChat(browser, number, "", settings.PageTimeout);
                        // Invoke is needed because the list boxes and labels belong to the UI
                        // thread. It also makes the worker wait until each update is shown.
                        Invoke(new Action(() =>
                        {
                            (valid ? lstValid : lstInvalid).Items.Add(number);
                            lblValid.Text = "On WhatsApp : " + lstValid.Items.Count;
                            lblInvalid.Text = "Not on WhatsApp : " + lstInvalid.Items.Count;
                        }));
                    }
                });
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // The browser stays null when starting the driver threw before the assignment.
            if (browser != null)
            {
                browser.Quit();
            }
            btnStart.Enabled = true;
        }
    }
}
