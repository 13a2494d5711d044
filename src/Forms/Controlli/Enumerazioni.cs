/*
 * Enumerates import source choices; NonDefinito, valued zero, is the default.
 */
namespace TestScrapingLauncher
{
    public enum SoftwareImportAnagraficheEnum
    {
        NonDefinito,
        Danea
    }
}
