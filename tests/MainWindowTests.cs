/*
 * Exercises the main window through the free-trial path. Each test opens it with Ui.StartTrial,
 * drives its private handlers and fields by reflection, and checks what a person would see. The
 * tests cover the fade-in, dragging by the title, switching panels from the menu, the ready
 * summary and the history list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Selenium_WhatsApp_Bulk_Sender.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void TheTrialOpensTheWindowOnTheSettingsPanelAndFadesIn()
        {
            using (var form = Ui.StartTrial())
            {
                Assert.True(Ui.Get<bool>(form, "IsTrial"));
                Assert.True(form.Enabled);
                Assert.True(Ui.Get<Panel>(form, "pnlSettings").Visible);
                // The timer's handler is called by hand twelve times instead of waiting on the
                // timer, and the asserts below expect that many ticks to reach full opacity and
                // stop the timer.
                for (int i = 0; i < 12; i++)
                {
                    Ui.Call(form, "tmrShow_Tick", null, null);
                }
                // The last argument compares to two decimal places, so an opacity a rounding step
                // short of 1.0 still passes.
                Assert.Equal(1.0, form.Opacity, 2);
                Assert.False(Ui.Get<Timer>(form, "tmrShow").Enabled);
            }
        }

        [Fact]
        public void TheTitleDragsTheWindow()
        {
            using (var form = Ui.StartTrial())
            {
                Point start = form.Location;
                Label title = Ui.Get<Label>(form, "label3");
                // The press at (10,5) and the move to (14,8) should shift the window by (4,3), and
                // the move after the release, with no button held, must not move it further.
                Ui.Raise(title, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 5, 0));
                Ui.Raise(title, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 14, 8, 0));
                Ui.Raise(title, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 14, 8, 0));
                Ui.Raise(title, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 50, 50, 0));
                Assert.Equal(new Point(start.X + 4, start.Y + 3), form.Location);
            }
        }

        [Fact]
        public void EachMenuLabelAndNextButtonShowsOnePanelAndSelectsOneLabel()
        {
            using (var form = Ui.StartTrial())
            {
                // The menu labels and panels pair by index, and each click tuple holds a control
                // name and the index of the only panel that must be visible and the only label
                // tagged selected afterwards.
                var menu = new[] { "lblSettings", "lblNumbers", "lblMessages", "lblAttachments", "lblready", "lblHistory" };
                var panels = new[] { "pnlSettings", "pnlNumbers", "pnlMessages", "pnlAttachments", "pnlReady", "pnlHistory" };
                var clicks = new List<Tuple<string, int>>();
                for (int i = 0; i < menu.Length; i++)
                {
                    clicks.Add(Tuple.Create(menu[i], i));
                }
                // Each Next button is expected to jump one step ahead: the message one to the
                // attachments panel at index 3, and the attachment one to the ready panel at index
                // 4.
                clicks.Add(Tuple.Create("btnextMsg", 3));
                clicks.Add(Tuple.Create("btnNextattach", 4));
                foreach (var click in clicks)
                {
                    Ui.Raise(Ui.Get<Control>(form, click.Item1), "OnClick", EventArgs.Empty);
                    // Where keeps the order and Equal compares whole sequences, so this fails if
                    // two panels are visible or none is.
                    Assert.Equal(new[] { panels[click.Item2] }, panels.Where(p => Ui.Get<Panel>(form, p).Visible));
                    Assert.Equal(new[] { menu[click.Item2] }, menu.Where(l => (string)Ui.Get<Label>(form, l).Tag == "selected"));
                }
            }
        }

        [Fact]
        public void ReadyScreenShowsTheValuesEnteredOnTheSettingsPanel()
        {
            using (var form = Ui.StartTrial())
            {
                Ui.Get<NumericUpDown>(form, "numSecondsBetweenMessages").Value = 7;
                Ui.Get<NumericUpDown>(form, "numWaitAfterXMessages").Value = 3;
                // The asserts below expect combo index 1 to become the browser name Chrome in the
                // form's settings.
                Ui.Get<ComboBox>(form, "cmbBrowser").SelectedIndex = 1;
                // Clicking the ready label is what copies the entered values into the summary
                // labels and the settings object.
                Ui.Raise(Ui.Get<Label>(form, "lblready"), "OnClick", EventArgs.Empty);
                Assert.Equal("7", Ui.Get<Label>(form, "lblRevSecBetweenmsgs").Text);
                Assert.Equal("3", Ui.Get<Label>(form, "lblRevWaitAfter").Text);
                Assert.Equal("Chrome", Ui.Get<Settings>(form, "settings").Browser);
                Assert.True(Ui.Get<Panel>(form, "pnlSetWaits").Visible);
                // With a wait-after count of 0, the pnlSetWaits panel must be hidden once the
                // ready label is clicked again.
                Ui.Get<NumericUpDown>(form, "numWaitAfterXMessages").Value = 0;
                Ui.Raise(Ui.Get<Label>(form, "lblready"), "OnClick", EventArgs.Empty);
                Assert.False(Ui.Get<Panel>(form, "pnlSetWaits").Visible);
            }
        }

        [Fact]
        public void HistoryListsTheCampaignsAndOpensTheReportClicked()
        {
            using (var form = Ui.StartTrial())
            {
                var reports = new List<ReportModel> { new ReportModel { Number = "15550001" }, new ReportModel { Number = "15550002" } };
                // The histories field is replaced before the history label is clicked, so the list
                // is built from these two campaigns.
                Ui.Set(form, "histories", new List<History>
                {
                    new History { CampaignName = "first", TotalNumbers = 1, Reports = new List<ReportModel>() },
                    new History { CampaignName = "second", TotalNumbers = 2, Reports = reports },
                });
                Ui.Raise(Ui.Get<Label>(form, "lblHistory"), "OnClick", EventArgs.Empty);
                ListView list = Ui.Get<ListView>(form, "LstHistory");
                Assert.Equal(new[] { "first", "second" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                // The second column of the second row shows that campaign's TotalNumbers, which is
                // 2.
                Assert.Equal("2", list.Items[1].SubItems[1].Text);
                list.Items[1].Selected = true;
                int rows = -1;
                // Double-clicking the selected row opens a modal report. The answer counts the
                // rows of its single grid and closes it, so rows stays -1 if no report opens.
                Ui.Answer(() => Ui.Raise(list, "OnDoubleClick", EventArgs.Empty), f =>
                {
                    rows = f.Controls.OfType<DataGridView>().Single().Rows.Count;
                    f.Close();
                });
                Assert.Equal(2, rows);
            }
        }
    }
}
