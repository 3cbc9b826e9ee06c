using System.Windows.Forms;
using Xunit;

namespace Selenium_WhatsApp_Bulk_Sender.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void ReadyScreenShowsTheValuesEnteredOnTheSettingsPanel()
        {
            using (var form = new FrmMain())
            {
                Ui.Get<NumericUpDown>(form, "numSecondsBetweenMessages").Value = 7;
                Ui.Get<NumericUpDown>(form, "numWaitAfterXMessages").Value = 0;
                Ui.Call(form, "label17_Click", null, null);
                Assert.Equal("7", Ui.Get<Label>(form, "lblRevSecBetweenmsgs").Text);
                Assert.False(Ui.Get<Panel>(form, "pnlSetWaits").Visible);
            }
        }
    }
}
