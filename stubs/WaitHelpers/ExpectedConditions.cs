// Stand-in for DotNetSeleniumExtras.WaitHelpers, which the package registry does not serve:
// only the ExpectedConditions members the program calls.
using System;
using OpenQA.Selenium;

namespace SeleniumExtras.WaitHelpers
{
    public static class ExpectedConditions
    {
        /// <summary>The element, once it is in the page.</summary>
        public static Func<IWebDriver, IWebElement> ElementExists(By locator)
        {
            return driver => driver.FindElement(locator);
        }

        /// <summary>The element, once it is shown and enabled.</summary>
        public static Func<IWebDriver, IWebElement> ElementToBeClickable(By locator)
        {
            return driver =>
            {
                try
                {
                    IWebElement element = driver.FindElement(locator);
                    return element.Displayed && element.Enabled ? element : null;
                }
                catch (StaleElementReferenceException)
                {
                    return null;
                }
            };
        }

        /// <summary>True once the element has left the page.</summary>
        public static Func<IWebDriver, bool> StalenessOf(IWebElement element)
        {
            return driver =>
            {
                try
                {
                    _ = element.Enabled;
                    return false;
                }
                catch (StaleElementReferenceException)
                {
                    return true;
                }
            };
        }
    }
}
