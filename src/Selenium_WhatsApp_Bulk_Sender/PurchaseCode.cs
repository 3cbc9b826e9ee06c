using System;

namespace Selenium_WhatsApp_Bulk_Sender
{
    public class PurchaseCode
    {
        public string Code { get; set; } = "";
        public string LicenseType { get; set; } = "";
        public DateTime ExpiryDate { get; set; }

        public static PurchaseCode LoadLicense()
        {
            return new PurchaseCode();
        }
    }
}
