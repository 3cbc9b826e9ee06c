namespace Selenium_WhatsApp_Bulk_Sender
{
    public static class LicenseActivation
    {
        public static bool CheckLicense(string code, string activate)
        {
            return false;
        }
    }
}
