/*
 * Tests the update window's version check and setup download, and the main window's driver
 * updater, against the server named in ProductInfo.Server. The constructor calls Dispose, so the
 * paths in Files are deleted before each test as well as after it. A file found afterwards was
 * therefore written by that test's run.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace Selenium_WhatsApp_Bulk_Sender.Tests
{
    /// <summary>The update check, the setup download and the Chrome driver updater against the maker's server stand-in.</summary>
    public class UpdateTests : IDisposable
    {
        /// <summary>
        /// Index 1, driver.version, and index 3, setup.log, are the files the tests wait on.
        /// </summary>
        private static readonly string[] Files = { LicenceTests.At("ChromeDriverUpdater.exe"), LicenceTests.At("driver.version"), Path.GetTempPath() + "Setup.exe", Path.GetTempPath() + "setup.log" };

        public UpdateTests()
        {
            Dispose();
        }

        public void Dispose()
        {
            Array.ForEach(Files, File.Delete);
        }

        private static string WaitFor(string file)
        {
            // Polls up to 300 times at 100 ms, about 30 seconds, pumping messages meanwhile. If
            // the file is still missing, ReadAllText throws and the test fails.
            for (int i = 0; i < 300 && !File.Exists(file); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }
            return File.ReadAllText(file);
        }

        [Fact]
        public void TheServersVersionIsComparedAndItsSetupDownloadedAndStarted()
        {
            using (var frm = new FrmUpdates(true, new PurchaseCode(), false, false, null, ""))
            {
                Ui.Call(frm, "CheckVersion", false);
                Assert.Equal("Latest Version : 1.0.0.0", Ui.Get<Label>(frm, "lblLatest").Text);
                Assert.False(Ui.Get<Button>(frm, "btnDownload").Enabled);
                Ui.Call(frm, "btnDownload_Click", null, EventArgs.Empty);
            }
            Assert.Contains("setup 1.0.0.0 ran", WaitFor(Files[3]));
        }

        [Fact]
        public void TheUpdaterRecordsChromiumsMajorVersionWhichCheckChromeDriverReads()
        {
            using (var form = Ui.StartTrial())
            {
                Ui.Call(form, "button9_Click", null, EventArgs.Empty);
                var chromium = Process.Start(new ProcessStartInfo("chromium", "--version") { UseShellExecute = false, RedirectStandardOutput = true });
                // The first run of digits in the chromium --version output must equal the major
                // version the updater wrote to driver.version.
                Assert.Equal(Regex.Match(chromium.StandardOutput.ReadToEnd(), @"\d+").Value, WaitFor(Files[1]));
                // No chrome.exe here, so no Chrome version: the driver.version read back does not match it.
                var captions = Ui.Answer(() => Ui.Call(form, "CheckChromeDriver"), Ui.Close(DialogResult.OK), Ui.Close(DialogResult.Cancel), Ui.Close(DialogResult.OK), Ui.Close(DialogResult.No));
                // Of the four boxes answered in turn, the fourth, answered No, must be captioned
                // Chrome Driver Update.
                Assert.Equal("Chrome Driver Update", captions[3]);
            }
        }

        [Fact]
        public void AServerThatIsNotRunningGivesAMessage()
        {
            string server = ProductInfo.Server;
            // A loopback port where no server is expected to answer, so the check must fail with
            // an Error box.
            ProductInfo.Server = "http://127.0.0.1:9";
            using (var frm = new FrmUpdates(true, new PurchaseCode(), true, false, null, ""))
            {
                Assert.Equal(new[] { "Error" }, Ui.Answer(() => Ui.Call(frm, "CheckVersion", true), Ui.Close(DialogResult.OK)));
            }
            // Restores the shared static value so later tests reach the usual server.
            ProductInfo.Server = server;
        }
    }
}
