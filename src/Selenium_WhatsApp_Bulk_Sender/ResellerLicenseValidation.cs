using System;

namespace Selenium_WhatsApp_Bulk_Sender
{
    public class ResellerLicenseValidation
    {
        public bool TrialUsed { get; set; } = true;
        public DateTime DateExpiry { get; set; }
        public DateTime LastUseTime { get; set; }

        public static ResellerLicenseValidation LoadLicense()
        {
            return new ResellerLicenseValidation();
        }
    }
}
