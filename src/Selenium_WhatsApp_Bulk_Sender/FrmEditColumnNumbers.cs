using System.Windows.Forms;

namespace Selenium_WhatsApp_Bulk_Sender
{
    public class FrmEditColumnNumbers : Form
    {
        public FrmEditColumnNumbers(DataGridView dtgNumbers)
        {
        }
    }
}
