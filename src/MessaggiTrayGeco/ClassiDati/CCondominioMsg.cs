/*
 * Describes one condominium. attivo and archiviato are nullable, so null means the state is
 * unknown, while modificabile defaults to false.
 */
namespace MessaggiTrayGeco.ClassiDati
{
    public class CCondominioMsg
    {
        public string condominio_id { get; set; }
        public string codice_fiscale { get; set; }
        public string nome_condominio { get; set; }
        public bool? attivo { get; set; }
        public bool? archiviato { get; set; }
        public CIndirizzoMsg indirizzo { get; set; }
        public bool modificabile { get; set; }
    }
}
