namespace GecoWebScraping.Classi
{
    /// <summary>
    /// Importata con "using static" da CComuniStatiche; la logica di licenza è in CGestoreLicenze.
    /// </summary>
    public static class CLicenzaCaronte
    {
    }
}
