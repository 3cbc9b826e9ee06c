// Stand-in for DotNetSeleniumExtras.WaitHelpers, which the package registry does not serve:
// only the ExpectedConditions members the program calls.
namespace SeleniumExtras.WaitHelpers
{
    public static class ExpectedConditions
    {
    }
}
