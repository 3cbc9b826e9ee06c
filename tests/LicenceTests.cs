using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Selenium_WhatsApp_Bulk_Sender.Tests
{
    /// <summary>The licence gate of Form1_Load against the licence server stand-in, which always refuses.</summary>
    public class LicenceTests : IDisposable
    {
        public LicenceTests()
        {
            Dispose();
        }

        public void Dispose()
        {
            Array.ForEach(new[] { "prcode.bin", "chklcs.bin", "res.bin", "reslcs.bin" }, name => File.Delete(At(name)));
        }

        internal static string At(string name)
        {
            return Path.Combine(Application.StartupPath, name);
        }

        /// <summary>Runs Form1_Load to its end, answering its dialogs; the last DoEvents takes Application.Exit's quit message.</summary>
        private static List<string> Load(FrmMain form, params Action<Form>[] answers)
        {
            return Ui.Answer(() =>
            {
                Ui.Call(form, "Form1_Load", null, EventArgs.Empty);
                for (int i = 0; i < 300 && !form.Enabled; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                Application.DoEvents();
            }, answers);
        }

        [Fact]
        public void NoStoredCodeAsksForALicenceAndTheTrialOpensTheWindow()
        {
            using (var form = new FrmMain())
            {
                Assert.Equal(new[] { "License", "Free Trial" }, Load(form, Ui.Press("Free Trial"), Ui.Close(DialogResult.OK)));
                Assert.True(form.Enabled && Ui.Get<bool>(form, "IsTrial"));
            }
        }

        [Fact]
        public void AnEmptyCodeAndACodeTheServerRefusesAreNotStored()
        {
            using (var frm = new FrmLicense())
            {
                Action activate = () => Ui.Call(frm, "btnActivate_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "Error" }, Ui.Answer(activate, Ui.Close(DialogResult.OK)));
                Ui.Get<TextBox>(frm, "txtCode").Text = "ABCD-1234";
                Assert.Equal(new[] { "Invalid License" }, Ui.Answer(activate, Ui.Close(DialogResult.OK)));
                Assert.Equal(DialogResult.None, frm.DialogResult);
                Assert.Equal("", PurchaseCode.LoadLicense().Code);
            }
        }

        [Fact]
        public void AStoredCodeIsCheckedAgainWhenChklcsSaysItIsDue()
        {
            File.WriteAllText(At("prcode.bin"), "{\"Code\":\"ABCD-1234\",\"LicenseType\":\"lifetime\"}");
            File.WriteAllText(At("chklcs.bin"), "{\"nextcheck\":\"" + DateTime.Now.AddMinutes(-1).Ticks + "\",\"cycle\":\"1day\"}");
            Assert.Equal(new[] { "License", "Free Trial" }, Load(new FrmMain(), Ui.Close(DialogResult.OK), Ui.Close(DialogResult.OK)));
            Assert.Contains("2day", File.ReadAllText(At("chklcs.bin")));
            Assert.Equal("", PurchaseCode.LoadLicense().Code);
        }

        [Fact]
        public void TheResellerEditionWithNoStoredLicenceAsksForOneAndALastUseInTheFutureEndsTheProgram()
        {
            File.WriteAllText(At("res.bin"), "{\"Key\":\"K1\",\"ID\":\"" + Convert.ToBase64String(Encoding.UTF8.GetBytes("reseller-1")) + "\",\"Website\":\"\"}");
            // A dialog closed as if accepted stored nothing: still expired, so it asks again.
            Assert.Equal(new[] { "Reseller License", "Error", "Reseller License" }, Load(new FrmMain(), Ui.Close(DialogResult.Yes), Ui.Close(DialogResult.OK), Ui.Close(DialogResult.Yes)));
            var license = new ResellerLicenseValidation { TrialUsed = false, DateExpiry = DateTime.Now.AddDays(9), LastUseTime = DateTime.Now.AddDays(-2) };
            license.Save();
            Assert.Equal(license.LastUseTime, ResellerLicenseValidation.LoadLicense().LastUseTime);
            Assert.True(ResellerLicenseValidation.LoadLicense().LastUseTime > DateTime.Now.AddMinutes(-1));
            license.LastUseTime = DateTime.Now.AddDays(1);
            license.Save();
            Assert.Equal(new[] { "Error" }, Load(new FrmMain(), Ui.Close(DialogResult.OK)));
            Assert.Equal(license.LastUseTime, ResellerLicenseValidation.LoadLicense().LastUseTime);
        }
    }
}
