using System;
using OpenQA.Selenium;
using WebDriverWait = OpenQA.Selenium.Support.UI.WebDriverWait;
using SeleniumExtras.WaitHelpers;

namespace bulk_sender
{
    /// <summary>The steps on WhatsApp Web: open it, open a chat with a text, send, attach a file.</summary>
    public static class WhatsAppWeb
    {
        public static string Address = Environment.GetEnvironmentVariable("BULK_SENDER_WHATSAPP") ?? "https://web.whatsapp.com";

        private static WebDriverWait Wait(IWebDriver browser, int seconds)
        {
            return new WebDriverWait(browser, TimeSpan.FromSeconds(seconds));
        }

        /// <summary>Opens WhatsApp Web and waits for the chat list (the user logged in).</summary>
        public static void Open(IWebDriver browser, int timeout)
        {
            browser.Navigate().GoToUrl(Address);
            Wait(browser, timeout).Until(ExpectedConditions.ElementExists(By.Id("side")));
        }

        /// <summary>Opens the chat of number with text typed in; false when WhatsApp Web calls the number invalid.</summary>
        public static bool OpenChat(IWebDriver browser, string number, string text, int timeout)
        {
            browser.Navigate().GoToUrl(Address + "/send?phone=" + number + "&text=" + Uri.EscapeDataString(text));
            return Wait(browser, timeout).Until(ExpectedConditions.ElementExists(By.CssSelector("footer, [data-animate-modal-popup]"))).TagName == "footer";
        }

        /// <summary>Presses the send button and waits until the message has left.</summary>
        public static void Send(IWebDriver browser, int timeout)
        {
            IWebElement send = Wait(browser, timeout).Until(ExpectedConditions.ElementToBeClickable(By.CssSelector("[data-icon='send']")));
            send.Click();
            Wait(browser, timeout).Until(ExpectedConditions.StalenessOf(send));
        }

        /// <summary>Sends file from the attach menu as type ("Documents" or "Photos &amp; Videos").</summary>
        public static void Attach(IWebDriver browser, string file, string type, int timeout)
        {
            Wait(browser, timeout).Until(ExpectedConditions.ElementToBeClickable(By.CssSelector("[data-icon='clip']"))).Click();
            browser.FindElement(By.CssSelector(type == "Photos & Videos" ? "input[accept^='image']" : "input[accept='*']")).SendKeys(file);
            IWebElement send = Wait(browser, timeout).Until(ExpectedConditions.ElementToBeClickable(By.Id("sendfile")));
            send.Click();
            Wait(browser, timeout).Until(ExpectedConditions.StalenessOf(send));
        }
    }
}
