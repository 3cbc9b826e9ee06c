using System;
using System.Net;
using Newtonsoft.Json;

namespace Selenium_WhatsApp_Bulk_Sender
{
    /// <summary>Asks the maker's licence server about a code; an unreachable server is a refusal.</summary>
    public static class LicenseActivation
    {
        /// <summary>Whether the server accepts the purchase code; an accepted one is stored, a refusal clears the stored one.</summary>
        public static bool CheckLicense(string code, string activate)
        {
            dynamic x = Ask("check?productId=" + ProductInfo.GetProductSlug() + "&code=" + Uri.EscapeDataString(code) + "&activate=" + activate);
            if (x == null)
            {
                new PurchaseCode().Save();
                return false;
            }
            new PurchaseCode { Code = code, LicenseType = (string)x.type, ExpiryDate = (DateTime)x.expiry }.Save();
            return true;
        }

        /// <summary>The server's answer when it accepts, else null.</summary>
        internal static dynamic Ask(string query)
        {
            try
            {
                dynamic x = JsonConvert.DeserializeObject(new WebClient().DownloadString(ProductInfo.Server + "/licenses/" + query));
                return (bool)x.valid ? x : null;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
