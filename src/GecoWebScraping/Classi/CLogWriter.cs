// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using GecoWebScraping.Classi;

namespace GecoWebScraping.Classi
{
    public partial class CLogWriter
    {
        public logDelegate delegatoLog { get; set; }
        public percentualeAvanzamentoDelegate delegatoPercentualeAvanzamento { get; set; }
        public void LogWrite(string pTesto, LogGravitaEnum pGravita) => throw new NotImplementedException();
        public delegate void logDelegate(string pTesto, LogGravitaEnum pTipo);
        public delegate void percentualeAvanzamentoDelegate(int pPercentualeAvanzamento, int pElemento, int pTotaleElementi);
    }
}
