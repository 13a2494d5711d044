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

        /// <summary>
        /// The Geco code is "C" followed by the tax code, for example tax code 01234567890
        /// becomes C01234567890. Cash box and fund names are fixed labels. Without a subject only the code is known.
        /// </summary>
        public static CCondominio PerGeco(string pCfPiva, CSoggettoFiscale pSoggetto, string pAmministratore)
        {
            return new CCondominio
            {
                codice = "C" + pCfPiva,
                amministratore = pAmministratore,
                tipo = "",
                nome = pSoggetto?.nome,
                c_fisc = pCfPiva,
                indirizzo = pSoggetto?.indirizzo,
                civico = pSoggetto?.civico,
                cap = pSoggetto?.cap,
                comune = pSoggetto?.comune,
                provincia = pSoggetto?.provincia,
                nome_cassa1 = "Cassa Contanti presso amministratore",
                nome_fondo1 = "Fondo Accantonamento",
            };
        }
    }
}
