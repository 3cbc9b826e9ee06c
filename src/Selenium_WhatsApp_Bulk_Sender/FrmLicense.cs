using System.Windows.Forms;

namespace Selenium_WhatsApp_Bulk_Sender
{
    public class FrmLicense : Form
    {
        public FrmLicense()
        {
        }
    }
}
