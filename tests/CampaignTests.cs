using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Selenium_WhatsApp_Bulk_Sender.Tests
{
    /// <summary>Campaigns and the phone validator against the WhatsApp Web stand-in, in headless Chromium.</summary>
    public class CampaignTests
    {
        private static readonly string Log = "/tmp/whatsapp_web_" + new Uri(bulk_sender.WhatsAppWeb.Address).Port + ".log";
        private static readonly string HistoryFile = Application.StartupPath + "\\history.bin";

        private static T Start<T>(T form) where T : Form
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Environment.SetEnvironmentVariable("CHROMIUM_FLAGS", Environment.GetEnvironmentVariable("CHROMIUM_FLAGS") + " --headless");
            File.Delete(HistoryFile);
            _ = form.Handle;
            return form;
        }

        private static FrmMain Campaign(params object[][] rows)
        {
            FrmMain form = Start(Ui.StartTrial());
            DataGridView grid = Ui.Get<DataGridView>(form, "dtgNumbers");
            grid.Columns.Add("Col1", "Col1");
            rows.ToList().ForEach(row => grid.Rows.Add(row));
            Ui.Get<TextBox>(form, "txtCamName").Text = "Try";
            Ui.Call(form, "label17_Click", null, null);
            return form;
        }

        private static List<string> Until(Form form, string start, Func<bool> done, Action during = null)
        {
            return Ui.Answer(() =>
            {
                Ui.Call(form, start, null, null);
                for (DateTime end = DateTime.Now.AddMinutes(2); !done() && DateTime.Now < end; Thread.Sleep(20))
                {
                    Application.DoEvents();
                    during?.Invoke();
                }
            }, Ui.Close(DialogResult.OK));
        }

        private static List<string> Run(FrmMain form, Action during = null)
        {
            return Until(form, "btnStartCampaign_Click", () => Ui.Get<Label>(form, "lblState").Text.EndsWith("!!"), during);
        }

        [Fact]
        public void CampaignSendsEachRowReportsAndSavesTheRun()
        {
            string file = Path.GetTempFileName();
            using (FrmMain form = Campaign(new object[] { "15550001", "Ann", "Hi [Name], code [Col1]", file, "Documents", "A7" },
                new object[] { "15559999", "Bob", "Hi [Name]" }, new object[] { "15550002", "Cy", "Hello [Col1]" }))
            {
                long start = File.Exists(Log) ? new FileInfo(Log).Length : 0;
                Assert.Empty(Run(form));
                Assert.Equal(new[] { "15550001\tHi Ann, code A7\t", "15550001\t\t" + Path.GetFileName(file) + " (Documents)", "15550002\tHello \t" },
                    File.ReadAllText(Log).Substring((int)start).TrimEnd('\n').Split('\n'));
                Assert.Equal("2 1 1 0", string.Join(" ", new[] { "lblsuccess", "lblFails", "lblAttachSuccess", "lblAttachFail" }.Select(l => Ui.Get<Label>(form, l).Text)));
                Assert.Equal(new[] { "Sent Sent", "Invalid number ", "Sent " }, Ui.Get<List<ReportModel>>(form, "report").Select(r => r.Message + " " + r.Attachment));
                History saved = History.LoadData().Single();
                Assert.Equal("Try 3 3", saved.CampaignName + " " + saved.TotalNumbers + " " + saved.Reports.Count);
                Assert.Equal(new[] { "Confirm" }, Ui.Answer(() => Ui.Call(form, "clearAllToolStripMenuItem_Click", null, null), Ui.Close(DialogResult.Yes)));
                Assert.Empty(History.LoadData());
            }
            File.Delete(file);
            File.Delete(HistoryFile);
        }

        [Fact]
        public void PausesAfterEveryXMessagesAndCancelStopsTheLoop()
        {
            using (FrmMain form = Campaign(new object[] { "15550001", "", "a" }, new object[] { "15550002", "", "b" }, new object[] { "15550003", "", "c" }))
            {
                Settings settings = Ui.Get<Settings>(form, "settings");
                settings.SecondsBetweenMessages = 1;
                settings.WaitAfterXMessages = 2;
                settings.SecondsAfterXMessages = 5;
                Assert.Equal(new[] { 1, 6, 1, 6 }, new[] { 1, 2, 3, 4 }.Select(n => (int)Ui.Call(form, "SecondsToWait", n)));
                settings.SecondsBetweenMessages = 60;
                Assert.Empty(Run(form, () =>
                {
                    if (Ui.Get<Label>(form, "lblsuccess").Text == "1")
                    {
                        Ui.Call(form, "button5_Click", null, null);
                    }
                }));
                Assert.Equal("Campaign cancelled !!", Ui.Get<Label>(form, "lblState").Text);
                Assert.Single(Ui.Get<List<ReportModel>>(form, "report"));
            }
            File.Delete(HistoryFile);
        }

        [Fact]
        public void ValidatorSplitsTheNumbersAndKeepsTheTrialLimit()
        {
            using (FrmFilterNumbers form = Start(new FrmFilterNumbers(true)))
            {
                TextBox text = Ui.Get<TextBox>(form, "txtNumbers");
                text.Text = string.Join("\r\n", Enumerable.Range(10, 26).Select(i => "+1 (555) 00-" + i));
                List<string> numbers = null;
                Assert.Equal(new[] { "Trial Error" }, Ui.Answer(() => numbers = (List<string>)Ui.Call(form, "ReadNumbers"), Ui.Close(DialogResult.OK)));
                Assert.Equal("25 15550010", numbers.Count + " " + numbers[0]);
                text.Text = "+1 555-0001\r\n15559999\r\n\r\n1 555 0002";
                Assert.Empty(Until(form, "btnStart_Click", () => Ui.Get<Button>(form, "btnStart").Enabled));
                Assert.Equal("15550001 15550002 | 15559999", string.Join(" | ", new[] { "lstValid", "lstInvalid" }.Select(l => string.Join(" ", Ui.Get<ListBox>(form, l).Items.Cast<string>()))));
            }
        }
    }
}
