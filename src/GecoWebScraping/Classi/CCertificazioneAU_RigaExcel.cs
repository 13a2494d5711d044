// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Generic;
using GecoWebScraping.Classi;

namespace GecoWebScraping.Classi
{
    public partial class CCertificazioneAU_RigaExcel
    {
        public static string GeneraFileCsv(List<CCertificazioneAU_RigaExcel> pRighe) => throw new NotImplementedException();
    }
}
