using System.Windows.Forms;

namespace Selenium_WhatsApp_Bulk_Sender
{
    public class FrmSetOneMessage : Form
    {
        public FrmSetOneMessage(int extraColumns, DataGridView dtgNumbers, int row)
        {
        }
    }
}
