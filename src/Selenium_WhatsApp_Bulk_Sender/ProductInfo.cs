using System;
using System.Reflection;

namespace Selenium_WhatsApp_Bulk_Sender
{
    /// <summary>The maker's server (setting BULK_SENDER_SERVER) and this product's id there.</summary>
    public static class ProductInfo
    {
        public static string Server = Environment.GetEnvironmentVariable("BULK_SENDER_SERVER") ?? "https://updates.example";

        public static string GetProductSlug()
        {
            var product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(typeof(ProductInfo).Assembly, typeof(AssemblyProductAttribute));
            return product.Product.ToLower().Replace(' ', '-');
        }
    }
}
