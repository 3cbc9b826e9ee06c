using System;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Selenium_WhatsApp_Bulk_Sender
{
    /// <summary>The reseller edition's licence, kept in reslcs.bin beside the program; none stored is expired.</summary>
    public class ResellerLicenseValidation
    {
        public string Code { get; set; } = "";
        public bool TrialUsed { get; set; } = true;
        public DateTime DateExpiry { get; set; }
        public DateTime LastUseTime { get; set; }

        private static string LicenseFile => Application.StartupPath + "\\reslcs.bin";

        /// <summary>The stored licence, with the last use stored before this one, which it records.</summary>
        public static ResellerLicenseValidation LoadLicense()
        {
            if (!File.Exists(LicenseFile))
            {
                return new ResellerLicenseValidation();
            }
            var license = JsonConvert.DeserializeObject<ResellerLicenseValidation>(File.ReadAllText(LicenseFile));
            DateTime lastUse = license.LastUseTime;
            if (lastUse < DateTime.Now)
            {
                license.LastUseTime = DateTime.Now;
                license.Save();
                license.LastUseTime = lastUse;
            }
            return license;
        }

        public void Save()
        {
            File.WriteAllText(LicenseFile, JsonConvert.SerializeObject(this));
        }
    }
}
