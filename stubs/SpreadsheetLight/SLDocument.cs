// Stand-in for the SpreadsheetLight library, which the package registry does not serve.
namespace SpreadsheetLight
{
    public class SLDocument
    {
    }
}
