/*
 * Tests the dialogs that fill and reshape the main window's numbers grid: loading a spreadsheet,
 * choosing extra placeholder columns, and setting messages, attachments and send modes. A saved
 * campaign file is also reloaded. Each test gets a fresh trial window whose grid already holds two
 * rows, 1000/N0 and 1001/N1, and disposes of it afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Selenium_WhatsApp_Bulk_Sender.Tests
{
    public class TableTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the window exists by the time the
        /// grid is fetched from it.
        /// </summary>
        private readonly FrmMain form = Ui.StartTrial();
        private readonly DataGridView dtg;

        public TableTests()
        {
            dtg = Ui.Get<DataGridView>(form, "dtgNumbers");
            dtg.Rows.Add("1000", "N0");
            dtg.Rows.Add("1001", "N1");
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// Invokes a dialog's private handler and closes the first modal box it shows with OK. It
        /// returns that box's caption, or an empty string if none appeared.
        /// </summary>
        private static string Call(object dialog, string handler, params object[] args) => string.Concat(Ui.Answer(() => Ui.Call(dialog, handler, args), Ui.Close(DialogResult.OK)));

        [Fact]
        public void LoadDataAddsTheSheetsRowsAndColumns25InTheTrial()
        {
            var load = new FrmLoadData(dtg, true);
            // The test assembly itself is given as a file that is not a spreadsheet, and loading
            // it is expected to show a box captioned Error.
            Assert.Equal("Error", Call(load, "LoadFile", GetType().Assembly.Location));
            Call(load, "LoadFile", System.AppDomain.CurrentDomain.BaseDirectory + "/../../../table.xlsx");
            Ui.Get<ComboBox>(load, "cmbName").SelectedIndex = 2;
            // With the trial flag passed as true, loading ends in a Trial Error box, yet rows are
            // still added: 28 in all, counting the constructor's two.
            Assert.Equal("Trial Error", Call(load, "btnLoad_Click", null, null));
            Assert.Equal(28, dtg.Rows.Count);
            // Row 2 is the first loaded row. The five fixed columns come first, followed by the
            // sheet's own columns, the last headed Col4 at index 8.
            Assert.Equal(new[] { "491700000001", "Lima", null, null, null, "491700000001", "Person 1", "Lima", "10" }, dtg.Rows[2].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            Assert.Equal("Col4", dtg.Columns[8].HeaderText);
        }

        [Fact]
        public void ExtraColumnsAreMessagePlaceholdersForEveryRowOrOne()
        {
            // Asking for 3 extra columns and then 1 checks that the count replaces the earlier
            // one, so only Col1 follows the five fixed columns.
            foreach (int n in new[] { 3, 1 })
            {
                var edit = new FrmEditColumnNumbers(dtg);
                Ui.Get<NumericUpDown>(edit, "numColumns").Value = n;
                Call(edit, "btnOk_Click", null, null);
            }
            Assert.Equal(new[] { "Number", "Name", "Message", "Attachment", "Send As", "Col1" }, dtg.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            // The dialog gets the number of extra columns, here 1, and row index -1, which the
            // final assert shows means every row.
            var all = new FrmSetOneMessage(dtg.ColumnCount - 5, dtg, -1);
            var list = Ui.Get<ListBox>(all, "lstPlaceholders");
            Assert.Equal(new[] { "[Name]", "[Col1]" }, list.Items.Cast<object>());
            list.SelectedIndex = 1;
            // Double-clicking inserts the selected [Col1] placeholder into the message before OK
            // writes it to the rows.
            Call(all, "lstPlaceholders_DoubleClick", null, null);
            Call(all, "btnOk_Click", null, null);
            var one = new FrmSetOneMessage(1, dtg, 1);
            Ui.Get<TextBox>(one, "txtMessage").Text = "Hi";
            Call(one, "btnOk_Click", null, null);
            // Row 0 keeps [Col1] while row 1 gets Hi, and the trailing null is the grid's third
            // row, which neither dialog filled.
            Assert.Equal(new[] { "1000", "[Col1]", "Hi", null }, new[] { dtg[0, 0].Value }.Concat(dtg.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value)));
        }

        [Fact]
        public void SetOneAttachmentAndSendAsWriteTheirChoices()
        {
            // Only row 1 is targeted, so row 0's attachment cell must stay null.
            var one = new FrmSetOneAttachment(dtg, 1);
            Ui.Get<TextBox>(one, "txtFile").Text = "/a.jpg";
            Call(one, "btnOk_Click", null, null);
            var txt = new TextBox();
            var sendAs = new FrmSendAs(txt);
            // Controls[1] is passed as the sender, and the text box is expected to read Photos &
            // Videos, while row 1's send-as cell reads Documents.
            Call(sendAs, "Choose_Click", sendAs.Controls[1], null);
            Assert.Equal(new[] { null, "/a.jpg", "Documents", "Photos & Videos" }, new[] { dtg[3, 0].Value, dtg[3, 1].Value, dtg[4, 1].Value, txt.Text });
        }

        [Fact]
        public void ASavedCampaignLoadsWithAllItsExtraColumns()
        {
            string file = Path.GetTempPath() + Guid.NewGuid() + ".wbc";
            dtg.Columns.Add("Col1", "Col1");
            dtg.Columns.Add("Col2", "Col2");
            dtg[6, 1].Value = "b";
            // Saving shows a Save As dialog, which is given the temp path, followed by a Success
            // box.
            Assert.Equal(new[] { "Save As", "Success" }, Ui.Answer(() => Ui.Call(form, "button7_Click_1", null, null), Ui.Pick(file), Ui.Close(DialogResult.OK)));
            // Cutting back to the five fixed columns means only the reload can bring Col1 and Col2
            // back.
            dtg.ColumnCount = 5;
            Ui.Answer(() => Ui.Call(form, "button8_Click", null, null), Ui.Pick(file));
            // The reload runs while a FrmBackLoad form is open, so messages are pumped until it
            // closes or 20 seconds pass.
            for (DateTime end = DateTime.Now.AddSeconds(20); Application.OpenForms.OfType<FrmBackLoad>().Any() && DateTime.Now < end; )
            {
                Application.DoEvents();
            }
            Assert.Equal("Col2 1001 b", dtg.Columns[6].HeaderText + " " + dtg[0, 1].Value + " " + dtg[6, 1].Value);
            File.Delete(file);
        }
    }
}
