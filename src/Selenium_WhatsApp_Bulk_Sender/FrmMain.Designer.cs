using System.Drawing;
using System.Windows.Forms;

namespace Selenium_WhatsApp_Bulk_Sender
{
    partial class FrmMain
    {
        /// <summary>Gives a control its caption and its place.</summary>
        internal static T Put<T>(T control, string text, int x, int y, int width, int height) where T : Control
        {
            control.Text = text;
            control.Bounds = new Rectangle(x, y, width, height);
            return control;
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panel1 = new Panel(); btnShowMenu = new Button(); label3 = new Label(); label2 = new Label(); label1 = new Label(); lblExit = new Label();
            panel2 = new Panel(); lblSettings = new Label(); lblNumbers = new Label(); lblMessages = new Label(); lblAttachments = new Label(); lblready = new Label(); lblHistory = new Label();
            pnlSettings = new Panel(); label10 = new Label(); label4 = new Label(); cmbBrowser = new ComboBox(); chkAntiRobot = new CheckBox();
            label5 = new Label(); numSecondsBetweenMessages = new NumericUpDown(); label6 = new Label(); numWaitAfterXMessages = new NumericUpDown(); label7 = new Label();
            label8 = new Label(); numSecondsAfterXMessages = new NumericUpDown(); label9 = new Label(); label35 = new Label(); txtCamName = new TextBox(); btnAdvancedSettings = new Button();
            grpAdvancedSettings = new GroupBox(); label41 = new Label(); numPageTimeout = new NumericUpDown(); label19 = new Label(); label18 = new Label(); numMessageTimeout = new NumericUpDown();
            label39 = new Label(); label11 = new Label(); numWaitAttachment = new NumericUpDown(); label25 = new Label(); label13 = new Label(); lblFireLocation = new Label();
            button1 = new Button(); button4 = new Button(); label24 = new Label(); lblChromeLoc = new Label(); button6 = new Button(); button5 = new Button(); label30 = new Label();
            label32 = new Label(); button7 = new Button(); button8 = new Button(); button3 = new Button(); button2 = new Button(); button9 = new Button();
            pnlNumbers = new Panel(); lblTooltipTable = new Label(); dtgNumbers = new DataGridView();
            Number = new DataGridViewTextBoxColumn(); Names = new DataGridViewTextBoxColumn(); Message = new DataGridViewTextBoxColumn(); AttachFile = new DataGridViewTextBoxColumn(); SendAs = new DataGridViewTextBoxColumn();
            cntxMenuNumbers = new ContextMenuStrip(components); loadDataxlsxToolStripMenuItem = new ToolStripMenuItem(); editNumberOfColumnsToolStripMenuItem = new ToolStripMenuItem();
            duplicateRowToolStripMenuItem = new ToolStripMenuItem(); deleteThisRowToolStripMenuItem = new ToolStripMenuItem(); clearAllRowsToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator(); setBulkMessageToolStripMenuItem = new ToolStripMenuItem(); editMessageForThisNumberToolStripMenuItem = new ToolStripMenuItem();
            clearAllMessagesToolStripMenuItem = new ToolStripMenuItem(); toolStripSeparator3 = new ToolStripSeparator(); setOneAttachmentToAllToolStripMenuItem = new ToolStripMenuItem();
            editAttachmentForThisNumberToolStripMenuItem = new ToolStripMenuItem(); clearAllAttachmentsToolStripMenuItem = new ToolStripMenuItem();
            pnlMessages = new Panel(); label14 = new Label(); btnextMsg = new Button(); pnlAttachments = new Panel(); label31 = new Label(); btnNextattach = new Button();
            pnlReady = new Panel(); label17 = new Label(); pnlWaitReady = new Panel(); label16 = new Label(); lblRevTotalnumbers = new Label(); label20 = new Label(); lblRevSecBetweenmsgs = new Label();
            pnlSetWaits = new Panel(); pictureBox1 = new PictureBox(); label26 = new Label(); lblRevWaitAfter = new Label(); label27 = new Label(); lblRevSecAfterwait = new Label(); label28 = new Label();
            label29 = new Label(); label21 = new Label(); btnStartCampaign = new Button(); pnlProcessSend = new Panel(); pictureBox2 = new PictureBox(); lblState = new Label();
            label15 = new Label(); lblsuccess = new Label(); label12 = new Label(); lblFails = new Label(); pnlStatAttach = new Panel(); label33 = new Label(); lblAttachSuccess = new Label();
            label34 = new Label(); lblAttachFail = new Label(); btnCancel = new Button(); btnReport = new Button();
            pnlHistory = new Panel(); label37 = new Label(); label36 = new Label(); LstHistory = new ListView(); CampaignName = new ColumnHeader(); TotalNumbers = new ColumnHeader(); Date = new ColumnHeader();
            cntMenuHistory = new ContextMenuStrip(components); viewThisReportToolStripMenuItem = new ToolStripMenuItem(); deleteThisToolStripMenuItem = new ToolStripMenuItem(); clearAllToolStripMenuItem = new ToolStripMenuItem();
            menusettings = new ContextMenuStrip(components); updateChromeDriverToolStripMenuItem = new ToolStripMenuItem(); saveCampaignToolStripMenuItem = new ToolStripMenuItem();
            loadCampaignToolStripMenuItem = new ToolStripMenuItem(); checkForUpdatesToolStripMenuItem = new ToolStripMenuItem(); whatsAppPhoneValidatorToolStripMenuItem = new ToolStripMenuItem();
            tmrShow = new Timer(components);
            // 
            // panel1: the title bar, dragged by label3
            // 
            panel1.BackColor = Color.FromArgb(45, 75, 109);
            panel1.ForeColor = Color.White;
            panel1.Dock = DockStyle.Top;
            panel1.Height = 35;
            panel1.Controls.Add(label3);
            panel1.Controls.Add(Put(btnShowMenu, "≡", 0, 0, 40, 35));
            panel1.Controls.Add(Put(label2, "_", 0, 0, 35, 35));
            panel1.Controls.Add(Put(label1, "□", 0, 0, 35, 35));
            panel1.Controls.Add(Put(lblExit, "X", 0, 0, 35, 35));
            btnShowMenu.Dock = DockStyle.Left;
            btnShowMenu.FlatStyle = FlatStyle.Flat;
            btnShowMenu.Click += btnShowMenu_Click;
            label3.Dock = DockStyle.Fill;
            label3.Text = "Selenium WhatsApp Bulk Sender";
            label3.TextAlign = ContentAlignment.MiddleLeft;
            label3.MouseDown += label3_MouseDown;
            label3.MouseMove += label3_MouseMove;
            label3.MouseUp += label3_MouseUp;
            label2.Dock = label1.Dock = lblExit.Dock = DockStyle.Right;
            label2.TextAlign = label1.TextAlign = lblExit.TextAlign = ContentAlignment.MiddleCenter;
            label2.Click += label2_Click;
            label1.Click += label1_Click;
            lblExit.Click += lblExit_Click;
            // 
            // panel2: the side menu, the first label at the top
            // 
            panel2.BackColor = Color.FromArgb(30, 50, 73);
            panel2.Dock = DockStyle.Left;
            panel2.Width = 170;
            foreach (Label lbl in new[] { lblHistory, lblready, lblAttachments, lblMessages, lblNumbers, lblSettings })
            {
                panel2.Controls.Add(lbl);
                lbl.Dock = DockStyle.Top;
                lbl.ForeColor = Color.White;
                lbl.Height = 45;
                lbl.TextAlign = ContentAlignment.MiddleLeft;
                lbl.MouseHover += lblHoverEffect_MouseHover;
                lbl.MouseLeave += lblHoverEffect_MouseLeave;
                lbl.MouseMove += lblHoverEffect_MouseMove;
            }
            lblSettings.Text = "Settings";
            lblSettings.Click += lblSettings_Click;
            lblNumbers.Text = "Numbers";
            lblNumbers.Click += lblBulk_Click;
            lblMessages.Text = "Messages";
            lblMessages.Click += lblMessages_Click;
            lblAttachments.Text = "Attachments";
            lblAttachments.Click += lblAttachments_Click;
            lblready.Text = "Ready";
            lblready.Click += label17_Click;
            lblHistory.Text = "History";
            lblHistory.Click += lblHistory_Click;
            // 
            // pnlSettings
            // 
            pnlSettings.Dock = DockStyle.Fill;
            pnlSettings.Controls.Add(Put(label10, "Settings", 20, 10, 300, 30));
            pnlSettings.Controls.Add(Put(label4, "Browser :", 20, 55, 180, 20));
            pnlSettings.Controls.Add(Put(cmbBrowser, "", 210, 52, 120, 21));
            pnlSettings.Controls.Add(Put(chkAntiRobot, "Anti-robot driver mode", 345, 52, 220, 22));
            pnlSettings.Controls.Add(Put(label5, "Seconds between messages :", 20, 90, 180, 20));
            pnlSettings.Controls.Add(Put(numSecondsBetweenMessages, "", 210, 88, 60, 20));
            pnlSettings.Controls.Add(Put(label6, "Wait after every :", 20, 125, 180, 20));
            pnlSettings.Controls.Add(Put(numWaitAfterXMessages, "", 210, 123, 60, 20));
            pnlSettings.Controls.Add(Put(label7, "messages", 280, 125, 70, 20));
            pnlSettings.Controls.Add(Put(label8, "for", 350, 125, 30, 20));
            pnlSettings.Controls.Add(Put(numSecondsAfterXMessages, "", 385, 123, 60, 20));
            pnlSettings.Controls.Add(Put(label9, "seconds", 455, 125, 70, 20));
            pnlSettings.Controls.Add(Put(label35, "Campaign name :", 20, 160, 180, 20));
            pnlSettings.Controls.Add(Put(txtCamName, "", 210, 158, 235, 20));
            pnlSettings.Controls.Add(Put(btnAdvancedSettings, "Advanced Settings", 20, 195, 150, 28));
            pnlSettings.Controls.Add(Put(grpAdvancedSettings, "Advanced Settings", 20, 195, 680, 190));
            pnlSettings.Controls.Add(Put(label32, "Campaign and tools :", 20, 400, 300, 20));
            pnlSettings.Controls.Add(Put(button7, "Save Campaign", 20, 425, 120, 30));
            pnlSettings.Controls.Add(Put(button8, "Load Campaign", 150, 425, 120, 30));
            pnlSettings.Controls.Add(Put(button3, "License Info", 280, 425, 120, 30));
            pnlSettings.Controls.Add(Put(button2, "Phone Validator", 410, 425, 140, 30));
            pnlSettings.Controls.Add(Put(button9, "Update Chrome Driver", 560, 425, 140, 30));
            label10.Font = new Font("Segoe UI", 14F);
            cmbBrowser.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbBrowser.Items.AddRange(new object[] { "Firefox", "Chrome" });
            cmbBrowser.SelectedIndexChanged += cmbBrowser_SelectedIndexChanged;
            numSecondsBetweenMessages.Value = 5;
            numWaitAfterXMessages.Value = 20;
            numSecondsAfterXMessages.Value = 30;
            btnAdvancedSettings.Click += btnAdvancedSettings_Click;
            button7.Click += button7_Click_1;
            button8.Click += button8_Click;
            button3.Click += button3_Click_1;
            button2.Click += button2_Click_1;
            button9.Click += button9_Click;
            grpAdvancedSettings.Controls.Add(Put(label41, "Page load timeout :", 15, 25, 170, 20));
            grpAdvancedSettings.Controls.Add(Put(numPageTimeout, "", 190, 23, 60, 20));
            grpAdvancedSettings.Controls.Add(Put(label19, "seconds", 255, 25, 60, 20));
            grpAdvancedSettings.Controls.Add(Put(label18, "Message timeout :", 15, 55, 170, 20));
            grpAdvancedSettings.Controls.Add(Put(numMessageTimeout, "", 190, 53, 60, 20));
            grpAdvancedSettings.Controls.Add(Put(label39, "seconds", 255, 55, 60, 20));
            grpAdvancedSettings.Controls.Add(Put(label11, "Attachment timeout :", 15, 85, 170, 20));
            grpAdvancedSettings.Controls.Add(Put(numWaitAttachment, "", 190, 83, 60, 20));
            grpAdvancedSettings.Controls.Add(Put(label25, "seconds", 255, 85, 60, 20));
            grpAdvancedSettings.Controls.Add(Put(label13, "Firefox location :", 15, 120, 170, 20));
            grpAdvancedSettings.Controls.Add(Put(lblFireLocation, "Default Location", 190, 120, 200, 20));
            grpAdvancedSettings.Controls.Add(Put(button1, "Choose", 400, 116, 80, 25));
            grpAdvancedSettings.Controls.Add(Put(button4, "Reset", 490, 116, 80, 25));
            grpAdvancedSettings.Controls.Add(Put(label24, "Chrome location :", 15, 155, 170, 20));
            grpAdvancedSettings.Controls.Add(Put(lblChromeLoc, "Default Location", 190, 155, 200, 20));
            grpAdvancedSettings.Controls.Add(Put(button6, "Choose", 400, 151, 80, 25));
            grpAdvancedSettings.Controls.Add(Put(button5, "Reset", 490, 151, 80, 25));
            grpAdvancedSettings.Controls.Add(Put(label30, "Default: where the browser is installed", 580, 116, 95, 60));
            numPageTimeout.Maximum = numMessageTimeout.Maximum = numWaitAttachment.Maximum = 600;
            numPageTimeout.Value = 60;
            numMessageTimeout.Value = 30;
            numWaitAttachment.Value = 60;
            numWaitAttachment.ValueChanged += numWaitAttachment_ValueChanged;
            button1.Click += button1_Click_1;
            button4.Click += button4_Click;
            button6.Click += button6_Click;
            button5.Click += button5_Click_2;
            // 
            // pnlNumbers: the table and, while it is empty, the hint over it
            // 
            pnlNumbers.Dock = DockStyle.Fill;
            pnlNumbers.Controls.Add(Put(lblTooltipTable, "Type the numbers in the table, or right click it to load them from an xlsx file.", 150, 200, 430, 40));
            pnlNumbers.Controls.Add(dtgNumbers);
            lblTooltipTable.BackColor = Color.White;
            lblTooltipTable.TextAlign = ContentAlignment.MiddleCenter;
            Number.HeaderText = "Number";
            Number.Width = 150;
            Names.HeaderText = "Name";
            Message.HeaderText = "Message";
            AttachFile.HeaderText = "Attachment";
            AttachFile.Width = 200;
            SendAs.HeaderText = "Send As";
            dtgNumbers.Columns.AddRange(new DataGridViewColumn[] { Number, Names, Message, AttachFile, SendAs });
            dtgNumbers.ContextMenuStrip = cntxMenuNumbers;
            dtgNumbers.CellBeginEdit += dtgNumbers_CellBeginEdit;
            dtgNumbers.CellClick += dtgNumbers_CellClick;
            dtgNumbers.CellDoubleClick += dtgNumbers_CellDoubleClick;
            dtgNumbers.CellEndEdit += dtgNumbers_CellEndEdit;
            dtgNumbers.RowsAdded += dtgNumbers_RowsAdded;
            dtgNumbers.UserDeletedRow += dtgNumbers_UserDeletedRow;
            cntxMenuNumbers.Items.AddRange(new ToolStripItem[] {
                loadDataxlsxToolStripMenuItem, editNumberOfColumnsToolStripMenuItem, duplicateRowToolStripMenuItem, deleteThisRowToolStripMenuItem,
                clearAllRowsToolStripMenuItem, toolStripSeparator1, setBulkMessageToolStripMenuItem, editMessageForThisNumberToolStripMenuItem,
                clearAllMessagesToolStripMenuItem, toolStripSeparator3, setOneAttachmentToAllToolStripMenuItem, editAttachmentForThisNumberToolStripMenuItem,
                clearAllAttachmentsToolStripMenuItem });
            loadDataxlsxToolStripMenuItem.Text = "Load Data (xlsx)";
            loadDataxlsxToolStripMenuItem.Click += loadDataxlsxToolStripMenuItem_Click;
            editNumberOfColumnsToolStripMenuItem.Text = "Edit Number Of Columns";
            editNumberOfColumnsToolStripMenuItem.Click += editNumberOfColumnsToolStripMenuItem_Click;
            duplicateRowToolStripMenuItem.Text = "Duplicate Row";
            duplicateRowToolStripMenuItem.Click += duplicateRowToolStripMenuItem_Click;
            deleteThisRowToolStripMenuItem.Text = "Delete This Row";
            deleteThisRowToolStripMenuItem.Click += deleteThisRowToolStripMenuItem_Click;
            clearAllRowsToolStripMenuItem.Text = "Clear All Rows";
            clearAllRowsToolStripMenuItem.Click += clearAllRowsToolStripMenuItem_Click;
            setBulkMessageToolStripMenuItem.Text = "Set Bulk Message";
            setBulkMessageToolStripMenuItem.Click += setBulkMessageToolStripMenuItem_Click;
            editMessageForThisNumberToolStripMenuItem.Text = "Edit Message For This Number";
            editMessageForThisNumberToolStripMenuItem.Click += editMessageForThisNumberToolStripMenuItem_Click;
            clearAllMessagesToolStripMenuItem.Text = "Clear All Messages";
            clearAllMessagesToolStripMenuItem.Click += clearAllMessagesToolStripMenuItem_Click;
            setOneAttachmentToAllToolStripMenuItem.Text = "Set One Attachment To All";
            setOneAttachmentToAllToolStripMenuItem.Click += setOneAttachmentToAllToolStripMenuItem_Click;
            editAttachmentForThisNumberToolStripMenuItem.Text = "Edit Attachment For This Number";
            editAttachmentForThisNumberToolStripMenuItem.Click += editAttachmentForThisNumberToolStripMenuItem_Click;
            clearAllAttachmentsToolStripMenuItem.Text = "Clear All Attachments";
            clearAllAttachmentsToolStripMenuItem.Click += clearAllAttachmentsToolStripMenuItem_Click;
            // 
            // pnlMessages and pnlAttachments: what to do in the table, and Next
            // 
            pnlMessages.Dock = pnlAttachments.Dock = DockStyle.Fill;
            pnlMessages.Controls.Add(Put(label14, "Right click the numbers table to set one message for every number or one for a number, or double click a message cell.\r\n\r\nA message can hold [Name], and [Col1], [Col2] ... for the extra columns of its row.", 20, 20, 680, 120));
            pnlMessages.Controls.Add(Put(btnextMsg, "Next", 600, 150, 100, 30));
            btnextMsg.Click += btnextMsg_Click;
            pnlAttachments.Controls.Add(Put(label31, "Right click the numbers table to set one attachment for every number or one for a number, or double click an attachment cell.\r\n\r\nDouble click a Send As cell to send the file as Documents or as Photos & Videos.", 20, 20, 680, 120));
            pnlAttachments.Controls.Add(Put(btnNextattach, "Next", 600, 150, 100, 30));
            btnNextattach.Click += btnNextattach_Click;
            // 
            // pnlReady: the summary before a run, the progress during it
            // 
            pnlReady.Dock = pnlWaitReady.Dock = pnlProcessSend.Dock = DockStyle.Fill;
            pnlReady.Controls.Add(pnlWaitReady);
            pnlReady.Controls.Add(pnlProcessSend);
            pnlReady.Controls.Add(Put(label17, "Ready", 0, 0, 730, 40));
            label17.Dock = DockStyle.Top;
            label17.Font = new Font("Segoe UI", 14F);
            pnlWaitReady.Controls.Add(Put(label16, "Total numbers :", 20, 10, 200, 20));
            pnlWaitReady.Controls.Add(Put(lblRevTotalnumbers, "", 230, 10, 100, 20));
            pnlWaitReady.Controls.Add(Put(label20, "Seconds between messages :", 20, 40, 200, 20));
            pnlWaitReady.Controls.Add(Put(lblRevSecBetweenmsgs, "", 230, 40, 100, 20));
            pnlWaitReady.Controls.Add(Put(pnlSetWaits, "", 20, 70, 500, 50));
            pnlWaitReady.Controls.Add(Put(label29, "Log in to WhatsApp Web once before the first campaign:", 20, 140, 500, 20));
            pnlWaitReady.Controls.Add(Put(label21, "Open WhatsApp Web", 20, 165, 300, 20));
            pnlWaitReady.Controls.Add(Put(btnStartCampaign, "Start Campaign", 20, 210, 160, 35));
            pnlSetWaits.Controls.Add(Put(pictureBox1, "", 0, 0, 48, 48));
            pnlSetWaits.Controls.Add(Put(label26, "Wait after every", 55, 15, 110, 20));
            pnlSetWaits.Controls.Add(Put(lblRevWaitAfter, "", 165, 15, 40, 20));
            pnlSetWaits.Controls.Add(Put(label27, "messages for", 205, 15, 90, 20));
            pnlSetWaits.Controls.Add(Put(lblRevSecAfterwait, "", 295, 15, 40, 20));
            pnlSetWaits.Controls.Add(Put(label28, "seconds", 335, 15, 70, 20));
            pictureBox1.Image = Properties.Resources.clock;
            label21.Cursor = Cursors.Hand;
            label21.ForeColor = Color.RoyalBlue;
            label21.Click += label21_Click;
            btnStartCampaign.Click += btnStartCampaign_Click;
            pnlProcessSend.Controls.Add(Put(pictureBox2, "", 20, 10, 48, 48));
            pnlProcessSend.Controls.Add(Put(lblState, "", 80, 25, 600, 20));
            pnlProcessSend.Controls.Add(Put(label15, "Sent :", 20, 75, 120, 20));
            pnlProcessSend.Controls.Add(Put(lblsuccess, "", 150, 75, 80, 20));
            pnlProcessSend.Controls.Add(Put(label12, "Failed :", 20, 100, 120, 20));
            pnlProcessSend.Controls.Add(Put(lblFails, "", 150, 100, 80, 20));
            pnlProcessSend.Controls.Add(Put(pnlStatAttach, "", 20, 125, 300, 50));
            pnlProcessSend.Controls.Add(Put(btnCancel, "Cancel", 20, 190, 120, 30));
            pnlProcessSend.Controls.Add(Put(btnReport, "Report", 150, 190, 120, 30));
            pnlStatAttach.Controls.Add(Put(label33, "Attachments sent :", 0, 0, 125, 20));
            pnlStatAttach.Controls.Add(Put(lblAttachSuccess, "", 130, 0, 80, 20));
            pnlStatAttach.Controls.Add(Put(label34, "Attachments failed :", 0, 25, 125, 20));
            pnlStatAttach.Controls.Add(Put(lblAttachFail, "", 130, 25, 80, 20));
            pictureBox2.Image = Properties.Resources.loading;
            btnCancel.Click += button5_Click;
            btnReport.Click += btnReport_Click;
            // 
            // pnlHistory
            // 
            pnlHistory.Dock = LstHistory.Dock = DockStyle.Fill;
            pnlHistory.Controls.Add(LstHistory);
            pnlHistory.Controls.Add(Put(label36, "Double click a campaign to view its report, or right click it.", 0, 0, 730, 25));
            pnlHistory.Controls.Add(Put(label37, "History", 0, 0, 730, 40));
            label36.Dock = DockStyle.Bottom;
            label37.Dock = DockStyle.Top;
            label37.Font = new Font("Segoe UI", 14F);
            CampaignName.Text = "Campaign Name";
            CampaignName.Width = 300;
            TotalNumbers.Text = "Total Numbers";
            TotalNumbers.Width = 150;
            Date.Text = "Date";
            Date.Width = 200;
            LstHistory.Columns.AddRange(new ColumnHeader[] { CampaignName, TotalNumbers, Date });
            LstHistory.ContextMenuStrip = cntMenuHistory;
            LstHistory.FullRowSelect = true;
            LstHistory.View = View.Details;
            LstHistory.DoubleClick += LstHistory_DoubleClick;
            cntMenuHistory.Items.AddRange(new ToolStripItem[] { viewThisReportToolStripMenuItem, deleteThisToolStripMenuItem, clearAllToolStripMenuItem });
            viewThisReportToolStripMenuItem.Text = "View This Report";
            viewThisReportToolStripMenuItem.Click += viewThisReportToolStripMenuItem_Click;
            deleteThisToolStripMenuItem.Text = "Delete This";
            deleteThisToolStripMenuItem.Click += deleteThisToolStripMenuItem_Click;
            clearAllToolStripMenuItem.Text = "Clear All";
            clearAllToolStripMenuItem.Click += clearAllToolStripMenuItem_Click;
            // 
            // menusettings: the title bar's menu
            // 
            menusettings.Items.AddRange(new ToolStripItem[] {
                updateChromeDriverToolStripMenuItem, saveCampaignToolStripMenuItem, loadCampaignToolStripMenuItem,
                checkForUpdatesToolStripMenuItem, whatsAppPhoneValidatorToolStripMenuItem });
            updateChromeDriverToolStripMenuItem.Text = "Update Chrome Driver";
            updateChromeDriverToolStripMenuItem.Click += updateChromeDriverToolStripMenuItem_Click;
            saveCampaignToolStripMenuItem.Text = "Save Campaign";
            saveCampaignToolStripMenuItem.Click += saveCampaignToolStripMenuItem_Click;
            loadCampaignToolStripMenuItem.Text = "Load Campaign";
            loadCampaignToolStripMenuItem.Click += loadCampaignToolStripMenuItem_Click;
            checkForUpdatesToolStripMenuItem.Text = "Check For Updates";
            checkForUpdatesToolStripMenuItem.Click += checkForUpdatesToolStripMenuItem_Click;
            whatsAppPhoneValidatorToolStripMenuItem.Text = "WhatsApp Phone Validator";
            whatsAppPhoneValidatorToolStripMenuItem.Click += whatsAppPhoneValidatorToolStripMenuItem_Click;
            // 
            // tmrShow: fades the window in
            // 
            tmrShow.Enabled = true;
            tmrShow.Interval = 30;
            tmrShow.Tick += tmrShow_Tick;
            // 
            // FrmMain: the panels fill what the title bar and the side menu leave
            // 
            BackColor = Color.White;
            ClientSize = new Size(900, 560);
            Controls.AddRange(new Control[] { pnlSettings, pnlNumbers, pnlMessages, pnlAttachments, pnlReady, pnlHistory, panel2, panel1 });
            FormBorderStyle = FormBorderStyle.None;
            Opacity = 0D;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Selenium WhatsApp Bulk Sender";
            Load += Form1_Load;
        }
    }
}
