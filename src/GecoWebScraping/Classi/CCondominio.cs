namespace GecoWebScraping.Classi
{
    /// <summary>
    /// Riga del file csv di importazione condomini in Geco; l'ordine delle proprietà è quello delle colonne.
    /// </summary>
    public class CCondominio
    {
        public string codice { get; set; }
        public string amministratore { get; set; }
        public string tipo { get; set; }
        public string nome { get; set; }
        public string c_fisc { get; set; }
        public string indirizzo { get; set; }
        public string civico { get; set; }
        public string cap { get; set; }
        public string comune { get; set; }
        public string provincia { get; set; }
        public string nome_cassa1 { get; set; }
        public string nome_fondo1 { get; set; }
    }
}
