using System.IO;
using Newtonsoft.Json;

namespace GecoWebScraping.Classi
{
    /// <summary>
    /// Impostazioni salvate nel file JSON delle versioni precedenti alla 2.1.0.14 (ora si usa LiteDB):
    /// serve solo per leggerle e migrarle.
    /// </summary>
    public class AppSettings<T> where T : new()
    {
        public static string PercorsoFileConfigurazione
        {
            get { return Path.Combine(CUtility.GetPercorsoCartellaUtenteWindows(), "configurazione.json"); }
        }

        /// <summary>
        /// Legge le impostazioni dal file (anche i campi pubblici); senza file restituisce quelle predefinite.
        /// </summary>
        public static T Load()
        {
            if (!File.Exists(PercorsoFileConfigurazione)) return new T();
            return JsonConvert.DeserializeObject<T>(File.ReadAllText(PercorsoFileConfigurazione)) ?? new T();
        }
    }
}
