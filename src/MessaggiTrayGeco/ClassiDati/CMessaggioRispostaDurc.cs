/*
 * A reply wrapping one CRispostaDurcAPI object, which is null until it is assigned.
 */
using TestScrapingLauncher.Classi.API;
using TMaxNamedPipes;

namespace MessaggiTrayGeco.ClassiDati
{
    public class CMessaggioRispostaDurc : CMessaggioNamedPipesBase
    {
        public CRispostaDurcAPI RispostaDurc { get; set; }
    }
}
