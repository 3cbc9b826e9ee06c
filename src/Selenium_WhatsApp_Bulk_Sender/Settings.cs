namespace Selenium_WhatsApp_Bulk_Sender
{
    public class Settings
    {
        public string Browser { get; set; } = "Firefox";
        public bool AntiRobotDriverMode { get; set; }
        public int PageTimeout { get; set; }
        public int SecondsBetweenMessages { get; set; }
        public int WaitAfterXMessages { get; set; }
        public int SecondsAfterXMessages { get; set; }
        public string FirefoxLocation { get; set; } = "";
        public string ChromeLocation { get; set; } = "";
    }
}
