using System.Windows.Forms;

namespace Selenium_WhatsApp_Bulk_Sender
{
    public class FrmUpdates : Form
    {
        public FrmUpdates(bool IsTrial, PurchaseCode prcode, bool startNow, bool ValidReseller, ResellerLicenseValidation licenseReseller, string ResellerWebsite)
        {
        }
    }
}
