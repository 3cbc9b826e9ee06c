using System.Windows.Forms;

namespace Selenium_WhatsApp_Bulk_Sender
{
    public class FrmSetOneAttachment : Form
    {
        public FrmSetOneAttachment(DataGridView dtgNumbers, int row)
        {
        }
    }
}
