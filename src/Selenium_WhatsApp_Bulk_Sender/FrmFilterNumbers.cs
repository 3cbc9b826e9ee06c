using System.Windows.Forms;

namespace Selenium_WhatsApp_Bulk_Sender
{
    public class FrmFilterNumbers : Form
    {
        public FrmFilterNumbers(bool IsTrial)
        {
        }
    }
}
