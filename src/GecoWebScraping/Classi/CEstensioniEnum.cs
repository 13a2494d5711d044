// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using GecoWebScraping.Classi;

namespace GecoWebScraping.Classi
{
    public static class CEstensioniEnum
    {
        public static string DescrizioneAccediCome(this AccediCome_Enum pValore) => throw new NotImplementedException();
        public static string DescrizioneTipoFileFiscale(this TipoFileFiscaleEnum pValore) => throw new NotImplementedException();
        public static string DescrizioneTipoFatturazione(this TipoFatturazioneEnum pValore) => throw new NotImplementedException();
    }
}
