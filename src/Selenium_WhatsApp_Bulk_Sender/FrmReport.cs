/*
 * Shows a campaign's report list in a read-only grid that fills a 700 by 400 window centred on its
 * owner. The columns come from ReportModel's public properties through data binding.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Selenium_WhatsApp_Bulk_Sender
{
    /// <summary>The rows of a campaign's report in a table.</summary>
    public class FrmReport : Form
    {
        private DataGridView dtgReport;

        public FrmReport(List<ReportModel> reports)
        {
            this.dtgReport = new DataGridView();
            // Turning this off hides the blank new-row line at the bottom of the grid.
            this.dtgReport.AllowUserToAddRows = false;
            this.dtgReport.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgReport.DataSource = reports;
            this.dtgReport.Dock = DockStyle.Fill;
            this.dtgReport.ReadOnly = true;
            this.ClientSize = new Size(700, 400);
            this.Controls.Add(this.dtgReport);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Report";
        }
    }
}
