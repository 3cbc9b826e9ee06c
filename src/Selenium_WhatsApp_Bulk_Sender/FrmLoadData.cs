using System.Windows.Forms;

namespace Selenium_WhatsApp_Bulk_Sender
{
    public class FrmLoadData : Form
    {
        public FrmLoadData(DataGridView dtgNumbers, bool IsTrial)
        {
        }
    }
}
