/*
 * Reseller licence dialog. The trial button is hidden, so only activation or exit remain. Activate
 * asks the server about the key and code; a null reply counts as rejected. Any other reply is
 * stored as a reseller licence with the reply's expiry, and the method returns true.
 */
using System;
using System.Windows.Forms;

namespace Selenium_WhatsApp_Bulk_Sender
{
    /// <summary>The reseller edition's licence dialog: stores only a licence the reseller's licence server accepts.</summary>
    public class FrmLicenseReseller : FrmLicense
    {
        private readonly string key;

        public FrmLicenseReseller(string key)
        {
            this.key = key;
            this.btnTrial.Visible = false;
            this.Text = "Reseller License";
        }

        protected override bool Activate(string code)
        {
            // Escaping keeps characters such as & or = in the key or code from splitting the
            // query.
            dynamic x = LicenseActivation.Ask("reseller?key=" + Uri.EscapeDataString(key) + "&code=" + Uri.EscapeDataString(code));
            if (x == null)
            {
                return false;
            }
            new ResellerLicenseValidation { Code = code, TrialUsed = false, DateExpiry = (DateTime)x.expiry, LastUseTime = DateTime.Now }.Save();
            return true;
        }
    }
}
