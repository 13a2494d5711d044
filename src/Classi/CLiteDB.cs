using AutoMapper;
using GecoWebScraping.Classi;
using LiteDB;
using System.IO;
using System.Linq;
using TestScrapingLauncher.Classi.Automapper.Dto;

namespace TestScrapingLauncher.Classi {
    /// <summary>
    /// Settings live in a LiteDB file named caronte.db inside the Windows user folder, so each
    /// Windows user has their own configuration.
    /// </summary>
    public class CLiteDB {

        public static string GetConnectionString() {
            string percorsoCartellaUtenteWindows = CUtility.GetPercorsoCartellaUtenteWindows();

            // Nome del file del database
            string nomeFileDatabase = "caronte.db";

            // Percorso completo del database
            string percorsoCompleto = Path.Combine(percorsoCartellaUtenteWindows, nomeFileDatabase);

            return percorsoCompleto;
        }


        /// <summary>
        /// The caller owns the returned database and must dispose it; the file stays locked until
        /// then.
        /// </summary>
        public static LiteDatabase getLiteDBConnection() {
            return new LiteDatabase(GetConnectionString());
        }

        /// <summary>
        /// questo metodo salva nel db la configurazione. Essendo di una riga sola ho ottenuto la funzionalità di upsert che è stata molto comoda usando ID1 come chiave primaria di tutti i DTO
        /// </summary>
        /// <param name="pConfigurazione"></param>
        public static void SalvaConfigurazioneNelDB(CConfigurazione pConfigurazione) {
            using (var db = getLiteDBConnection()) {
                var mapper = CAutomapperConfig.getAutomapperConf().CreateMapper();
                var rigaConfigurazione = mapper.Map<CConfigurazione, CConfigurazioneDTO>(pConfigurazione);
                var col = db.GetCollection<CConfigurazioneDTO>("configurazione");
                // Because every DTO uses Id 1, Upsert overwrites the single row instead of adding
                // one.
                col.Upsert(rigaConfigurazione);
                col.EnsureIndex(x => x.Id);
            }
        }

        /// <summary>
        /// With an empty collection rigaConfigurazione is null, and what comes back is whatever the mapper
        /// produces from a null source.
        /// </summary>
        public static CConfigurazione CaricaConfigurazioneDaDB() {
            using (var db = getLiteDBConnection()) {
                // prendi la prima riga che trovi (sarà la prima visto che ci sarà sempre una riga sola
                var col = db.GetCollection<CConfigurazioneDTO>("configurazione");
                var rigaConfigurazione = col.Query().FirstOrDefault();

                // Mappatura DTO -> Entity
                var mapper = CAutomapperConfig.getAutomapperConf().CreateMapper();
                var config = mapper.Map<CConfigurazioneDTO, CConfigurazione>(rigaConfigurazione);

                return config;
            }
        }
    }
}
