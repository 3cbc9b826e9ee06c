using System.Windows.Forms;

namespace Selenium_WhatsApp_Bulk_Sender
{
    public class FrmLicenseReseller : Form
    {
        public FrmLicenseReseller(string key)
        {
        }
    }
}
