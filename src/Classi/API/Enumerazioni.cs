/*
 * Tells whether a web service parameter is sent as a value or as a file.
 */
namespace TestScrapingLauncher.Classi.API
{
    public enum TipoParametroEnum
    {
        normale,
        file
    }
}
