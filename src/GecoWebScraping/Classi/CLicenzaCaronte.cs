/*
 * Empty class with no members, carrying no data or behaviour.
 */
namespace GecoWebScraping.Classi
{
    public class CLicenzaCaronte
    {
    }
}
