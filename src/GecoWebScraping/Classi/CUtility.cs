// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Windows.Forms;
using GecoWebScraping.Classi;

namespace GecoWebScraping.Classi
{
    public static class CUtility
    {
        public static bool CaronteMessageBox(string pMessaggio, string pTitolo = "", MessageBoxButtons pPulsanti = MessageBoxButtons.OK, MessageBoxIcon pIcona = MessageBoxIcon.None, int pTimeout = -1) => throw new NotImplementedException();
        public static bool CaronteMessageBox(string pMessaggio, string pTitolo, MessageBoxButtons pPulsanti, MessageBoxIcon pIcona, LogEntryType pTipoLog) => throw new NotImplementedException();
        public static bool CaronteMessageBox(CEsitoOperazione pEsito, int pLarghezza = 300, bool pFlag = true) => throw new NotImplementedException();
        public static string GetFunzioneChiamante(string pNomeFunzione = "") => throw new NotImplementedException();
        public static string GetPercorsoCartellaUtenteWindows() => throw new NotImplementedException();
        public static string GetMD5Hash(string pTesto) => throw new NotImplementedException();
        public static string Base64Decode(string pBase64) => throw new NotImplementedException();
        public static DateTime String2DateTime(string pData) => throw new NotImplementedException();
        public static int ConvertiStringaInInt(string pValore) => throw new NotImplementedException();
        public static string VerificaSeCartellaRaggiungibile(string pCartella, bool pFlag = true) => throw new NotImplementedException();
        public static string getNextFileName(string pPercorsoFile) => throw new NotImplementedException();
        public static bool IntervalloDateCompresoInEstremi(DateTime pDa, DateTime pA, DateTime pMin, DateTime pMax) => throw new NotImplementedException();
        public static bool StringheUguali(string a, string b) => throw new NotImplementedException();
        public static bool VerificaCodiceFiscale(string pCodiceFiscale) => throw new NotImplementedException();
        public static bool PartitaIvaValida(string pPartitaIva) => throw new NotImplementedException();
        public static bool CodiceFiscaleCondominioValido(string pCodiceFiscale) => throw new NotImplementedException();
        public static bool IsDigitsOnly(string pTesto) => throw new NotImplementedException();
        public static bool EmailValida(string pEmail) => throw new NotImplementedException();
        public static bool ibanvalido(string pIban) => throw new NotImplementedException();
        public static CEsitoOperazione VerificaFormaleCfPiva(string pCfPiva, bool pFlag) => throw new NotImplementedException();
        public static string SuddividiInParole(string pTesto, int pLunghezzaRiga, string pSeparatore) => throw new NotImplementedException();
        public static void ApriFileConProgrammaAssociato(string pPercorsoFile) => throw new NotImplementedException();
        public static void ApriEsploraRisorseSuFile(string pPercorsoFile, bool pSeleziona) => throw new NotImplementedException();
        public static bool IsFileLocked(string pPercorsoFile) => throw new NotImplementedException();
        public static string StrRepeat(string pTesto, int pVolte) => throw new NotImplementedException();
        public static DialogResult ShowInputDialog(ref string pTesto, int pLarghezza, int pAltezza, string pTitolo) => throw new NotImplementedException();
    }
}
