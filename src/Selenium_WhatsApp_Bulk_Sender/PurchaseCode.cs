using System;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Selenium_WhatsApp_Bulk_Sender
{
    /// <summary>The purchase code the licence server accepted, kept in prcode.bin beside the program.</summary>
    public class PurchaseCode
    {
        public string Code { get; set; } = "";
        public string LicenseType { get; set; } = "";
        public DateTime ExpiryDate { get; set; }

        private static string LicenseFile => Application.StartupPath + "\\prcode.bin";

        public static PurchaseCode LoadLicense()
        {
            if (!File.Exists(LicenseFile))
            {
                return new PurchaseCode();
            }
            return JsonConvert.DeserializeObject<PurchaseCode>(File.ReadAllText(LicenseFile));
        }

        public void Save()
        {
            File.WriteAllText(LicenseFile, JsonConvert.SerializeObject(this));
        }
    }
}
