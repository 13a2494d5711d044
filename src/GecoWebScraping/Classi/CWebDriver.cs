/*
 * Declares CWebDriver, a class that has no members and no behaviour.
 */
namespace GecoWebScraping.Classi
{
    public class CWebDriver
    {
    }
}
