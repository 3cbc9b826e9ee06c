/*
 * Implements the main form's borderless window behaviour, side-menu navigation and the
 * ready-screen summary. Three mouse handlers on label3 share the pressed and pos fields so the
 * window can be dragged by that label. Menu clicks call selectLabel and then openPanel, so exactly
 * one menu label is highlighted and exactly one content panel is visible. The ready handler copies
 * the number count and the wait values from settings into review labels, and resets the send
 * counters before a run. The campaign itself runs from the ready screen, and its end goes to history.
 */
using bulk_sender;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.Extensions;
using Selenium_WhatsApp_Bulk_Sender.SeleniumClasses;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Selenium_WhatsApp_Bulk_Sender
{
    public partial class FrmMain : Form
    {
        private void label3_MouseDown(object sender, MouseEventArgs e)
        {
            // Remembers the grab point in label coordinates; the move handler only acts while
            // pressed stays true until MouseUp.
            pressed = true;
            pos = e.Location;
        }

        private void label3_MouseUp(object sender, MouseEventArgs e)
        {
            pressed = false;
        }

        private void label3_MouseMove(object sender, MouseEventArgs e)
        {
            if (pressed)
            {
                // Shifts the form by how far the cursor has moved from the grab point; pressing at
                // (10,5) and moving to (14,8) moves the form 4 right and 3 down, and the label
                // moves with it, so the offset stays correct.
                this.Location = new Point(e.X - pos.X + this.Location.X, e.Y - pos.Y + this.Location.Y);
            }
        }

        /// <summary>
        /// Clears every menu label's colours and tag first, so the one passed in ends up as the
        /// only item tagged "selected".
        /// </summary>
        private void selectLabel(Label lbl)
        {
            lblready.ForeColor = Color.White;
            lblready.BackColor = Color.Transparent;

            lblHistory.ForeColor = Color.White;
            lblHistory.BackColor = Color.Transparent;

            lblMessages.ForeColor = Color.White;
            lblMessages.BackColor = Color.Transparent;

            lblSettings.ForeColor = Color.White;
            lblSettings.BackColor = Color.Transparent;

            lblNumbers.ForeColor = Color.White;
            lblNumbers.BackColor = Color.Transparent;

            lblAttachments.ForeColor = Color.White;
            lblAttachments.BackColor = Color.Transparent;

            lblNumbers.Tag = null;
            lblHistory.Tag = null;
            lblSettings.Tag = null;
            lblready.Tag = null;
            lblAttachments.Tag = null;
            lblMessages.Tag = null;
            lbl.Tag = "selected";
            // Alpha 100 makes the highlight colours partly transparent over the menu background.
            lbl.BackColor = Color.FromArgb(100, 45, 75, 109);
            lbl.ForeColor = Color.FromArgb(100, 166, 226, 46);
        }

        /// <summary>
        /// Hides all six panels and then shows the requested one, so panel switches never leave two
        /// panels visible.
        /// </summary>
        private void openPanel(Panel pnl)
        {
            pnlSettings.Visible = false;
            pnlNumbers.Visible = false;
            pnlMessages.Visible = false;
            pnlReady.Visible = false;
            pnlHistory.Visible = false;
            pnlAttachments.Visible = false;
            pnl.Visible = true;
        }

        private void lblSettings_Click(object sender, EventArgs e)
        {
            // The settings panel always opens with the advanced group collapsed and its reveal
            // button shown.
            grpAdvancedSettings.Visible = false;
            btnAdvancedSettings.Visible = true;
            selectLabel(lblSettings);
            openPanel(pnlSettings);
        }

        private void button3_Click(object sender, EventArgs e)
        {

        }

        private void lblExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void label1_Click(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            else
            {
                this.WindowState = FormWindowState.Maximized;
            }
        }

        private void label2_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// The highlight goes to lblNumbers, not the clicked label.
        /// </summary>
        private void lblBulk_Click(object sender, EventArgs e)
        {
            selectLabel(lblNumbers);
            openPanel(pnlNumbers);
        }

        private void pnlBulk_Paint(object sender, PaintEventArgs e)
        {

        }

        private void button5_Click(object sender, EventArgs e)
        {
            // Only raises the shared Cancel flag; this handler stops nothing itself.
            Cancel = true;
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void lblMessages_Click(object sender, EventArgs e)
        {
            selectLabel(lblMessages);
            openPanel(pnlMessages);
        }

        private void lblAttachments_Click(object sender, EventArgs e)
        {
            selectLabel(lblAttachments);
            openPanel(pnlAttachments);
        }

        /// <summary>
        /// Lists the saved campaigns in the order of histories, so a list index is a histories
        /// index.
        /// </summary>
        private void lblHistory_Click(object sender, EventArgs e)
        {
            selectLabel(lblHistory);
            openPanel(pnlHistory);
            LstHistory.Items.Clear();
            foreach (History history in histories)
            {
                LstHistory.Items.Add(new ListViewItem(new[] { history.CampaignName, history.TotalNumbers.ToString(), history.Date.ToString() }));
            }
        }

        private void btnextMsg_Click(object sender, EventArgs e)
        {
            lblAttachments_Click(sender, e);
        }

        private void btnNextattach_Click(object sender, EventArgs e)
        {
            label17_Click(sender, e);
        }

        private void label14_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fills the ready screen with a summary of the current grid and the settings before
        /// sending.
        /// </summary>
        private void label17_Click(object sender, EventArgs e)
        {
            selectLabel(lblready);
            openPanel(pnlReady);
            pnlWaitReady.Visible = true;
            settings = ReadSettings();

            this.lblRevTotalnumbers.Text = (this.dtgNumbers.Rows.Count - 1).ToString();
            lblRevSecBetweenmsgs.Text = settings.SecondsBetweenMessages.ToString();
            lblRevWaitAfter.Text = settings.WaitAfterXMessages.ToString();
            lblRevSecAfterwait.Text = settings.SecondsAfterXMessages.ToString();
            // A pause after every 0 messages, or a 0-second pause, does nothing, so the pause
            // summary is hidden; for example, WaitAfterXMessages 20 with SecondsAfterXMessages 0
            // hides it.
            if (settings.WaitAfterXMessages == 0 || settings.SecondsAfterXMessages == 0)
            {
                pnlSetWaits.Visible = false;
            }
            else
            {
                pnlSetWaits.Visible = true;
            }
            pnlWaitReady.Visible = true;
            pnlProcessSend.Visible = false;
            // Resets the success and failure counters and the state text, so each run starts from
            // zero.
            lblsuccess.Text = "0";
            lblFails.Text = "0";
            lblAttachFail.Text = "0";
            lblAttachSuccess.Text = "0";
            lblState.Text = "Preparing ...";
        }

        /// <summary>
        /// Sends every row with a number through WhatsApp Web off the UI thread, keeping the
        /// waits of the settings, until the rows end or Cancel is raised; the run goes to history.
        /// </summary>
        private async void btnStartCampaign_Click(object sender, EventArgs e)
        {
            pnlWaitReady.Visible = false;
            pnlProcessSend.Visible = true;
            Cancel = false;
            report = new List<ReportModel>();
            if (settings.Browser == "Chrome")
            {
                CheckChromeDriver();
            }
            int messageTimeout = (int)numMessageTimeout.Value, attachTimeout = (int)numWaitAttachment.Value;
            List<CampaignData> rows = new List<CampaignData>();
            foreach (DataGridViewRow row in dtgNumbers.Rows)
            {
                if (Cell(row, 0) != "")
                {
                    rows.Add(new CampaignData { Number = Cell(row, 0), Name = Cell(row, 1), Message = FillMessage(row), Attachment = Cell(row, 3), AttachType = Cell(row, 4) });
                }
            }
            pnlStatAttach.Visible = rows.Exists(r => r.Attachment != "");
            Action<string> show = state => Invoke(new Action(() =>
            {
                lblState.Text = state;
                lblsuccess.Text = report.Count(r => r.Message == "Sent").ToString();
                lblFails.Text = report.Count(r => r.Message != "Sent").ToString();
                lblAttachSuccess.Text = report.Count(r => r.Attachment == "Sent").ToString();
                lblAttachFail.Text = report.Count(r => r.Attachment == "Failed").ToString();
            }));
            lblState.Text = "Opening WhatsApp Web ...";
            try
            {
                await Task.Run(() =>
                {
                    browser = SeleniumDriver.Start(settings);
                    WhatsAppWeb.Open(browser, settings.PageTimeout);
                    for (int i = 0; i < rows.Count && !Cancel; i++)
                    {
                        CampaignData row = rows[i];
                        show("Sending to " + row.Number + " ...");
                        ReportModel rep = new ReportModel { Number = row.Number, Name = row.Name, Message = "Failed", Attachment = row.Attachment == "" ? "" : "Failed" };
                        try
                        {
                            if (!WhatsAppWeb.OpenChat(browser, row.Number, row.Message, messageTimeout))
                            {
                                rep.Message = "Invalid number";
                            }
                            else
                            {
                                if (row.Message != "")
                                {
                                    WhatsAppWeb.Send(browser, messageTimeout);
                                }
                                rep.Message = "Sent";
                                if (row.Attachment != "")
                                {
                                    WhatsAppWeb.Attach(browser, row.Attachment, row.AttachType, attachTimeout);
                                    rep.Attachment = "Sent";
                                }
                            }
                        }
                        catch (WebDriverException)
                        {
                        }
                        rep.Time = DateTime.Now.ToString();
                        report.Add(rep);
                        if (i + 1 < rows.Count)
                        {
                            int wait = SecondsToWait(i + 1);
                            show("Waiting " + wait + " seconds ...");
                            for (int t = 0; t < wait * 10 && !Cancel; t++)
                            {
                                Thread.Sleep(100);
                            }
                        }
                    }
                });
                show(Cancel ? "Campaign cancelled !!" : "Campaign finished !!");
            }
            catch (Exception ex)
            {
                show("Campaign stopped !!");
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            if (browser != null)
            {
                browser.Quit();
                browser = null;
            }
            histories.Add(new History { CampaignName = txtCamName.Text, TotalNumbers = rows.Count, Date = DateTime.Now, Reports = report });
            History.SaveData(histories);
        }

        private static string Cell(DataGridViewRow row, int column)
        {
            return row.Cells[column].Value == null ? "" : row.Cells[column].Value.ToString();
        }

        /// <summary>The row's message with [Name] and [Col1]..[ColN] (the extra columns) filled in.</summary>
        private string FillMessage(DataGridViewRow row)
        {
            string message = Cell(row, 2).Replace("[Name]", Cell(row, 1));
            for (int k = 1; k + 4 < dtgNumbers.ColumnCount; k++)
            {
                message = message.Replace("[Col" + k + "]", Cell(row, k + 4));
            }
            return message;
        }

        /// <summary>Seconds to wait after the sent-th message: the pause between messages, plus the long pause after every X.</summary>
        private int SecondsToWait(int sent)
        {
            int wait = settings.SecondsBetweenMessages;
            if (settings.WaitAfterXMessages > 0 && sent % settings.WaitAfterXMessages == 0)
            {
                wait += settings.SecondsAfterXMessages;
            }
            return wait;
        }

        private void btnReport_Click(object sender, EventArgs e)
        {
            FrmBack frmBack = new FrmBack();
            frmBack.Show(this);
            new FrmReport(report).ShowDialog();
            frmBack.Close();
        }

        private void deleteThisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (LstHistory.SelectedItems.Count > 0)
            {
                histories.RemoveAt(LstHistory.SelectedItems[0].Index);
                History.SaveData(histories);
                lblHistory_Click(null, null);
                return;
            }
            MessageBox.Show("Please select the row first !!.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void clearAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure to delete all history ??", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                histories.Clear();
                History.SaveData(histories);
                lblHistory_Click(null, null);
            }
        }
    }
}
