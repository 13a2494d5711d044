/*
 * Maps a service expiry state to a background color for display in the UI.
 */
using GecoWebScraping.Classi;
using System.Drawing;

namespace TestScrapingLauncher.Classi {
    public static class CUtilityUI {
        public static Color GetColoreStatoServizio(StatoScadenzaServizioEnum pStato) {
            var result = Color.White;
            switch (pStato) {
                case StatoScadenzaServizioEnum.tuttoOK:
                    result = Color.LightGreen;
                    break;
                case StatoScadenzaServizioEnum.nonAttivo:
                    // Inactive and suspended services share the same reddish RGB color.
                    result = Color.FromArgb(219, 98, 92);
                    break;
                case StatoScadenzaServizioEnum.sospeso:
                    result = Color.FromArgb(219, 98, 92);
                    break;
                // Expired, expired within tolerance and expiring soon all map to light yellow, so
                // the color alone does not tell them apart.
                case StatoScadenzaServizioEnum.scaduto:
                    result = Color.LightYellow;
                    break;
                case StatoScadenzaServizioEnum.scadutoInTolleranza:
                    result = Color.LightYellow;
                    break;
                case StatoScadenzaServizioEnum.inScadenza:
                    result = Color.LightYellow;
                    break;
                // Any state not listed, including values added later to the enum, shows as white,
                // the same as the initial value.
                default:
                    result = Color.White;
                    break;
            }
            return result;
        }
    }
}
