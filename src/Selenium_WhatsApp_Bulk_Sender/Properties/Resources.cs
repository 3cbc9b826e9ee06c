using System.Drawing;

namespace Selenium_WhatsApp_Bulk_Sender.Properties
{
    /// <summary>
    /// The pictures of the main window. The original pictures are missing, so each is a blank
    /// placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap clock => new Bitmap(48, 48);

        internal static Bitmap loading => new Bitmap(48, 48);
    }
}
