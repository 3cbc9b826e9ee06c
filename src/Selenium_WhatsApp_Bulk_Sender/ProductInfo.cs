namespace Selenium_WhatsApp_Bulk_Sender
{
    public static class ProductInfo
    {
        public static string GetProductSlug()
        {
            return "";
        }
    }
}
