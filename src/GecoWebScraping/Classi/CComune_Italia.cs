namespace GecoWebScraping.Classi
{
    /// <summary>
    /// Comune italiano dell'elenco in Dati/comuni_italia.csv (risorsa incorporata).
    /// </summary>
    public class CComune_Italia
    {
        public string nome { get; set; }
        public string codiceCatastale { get; set; }
        // Sigla della provincia, es. "RM"
        public string provincia { get; set; }

        public override string ToString()
        {
            return nome;
        }
    }
}
