using System.Windows.Forms;

namespace Selenium_WhatsApp_Bulk_Sender
{
    public class FrmSendAs : Form
    {
        public FrmSendAs(TextBox txt)
        {
        }
    }
}
