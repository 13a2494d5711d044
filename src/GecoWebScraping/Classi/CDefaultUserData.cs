namespace GecoWebScraping.Classi
{
    public static class CDefaultUserData
    {
        // The shared secret is not part of the source: no profile can hold this value.
        public const string COD_SEG = "\0";
    }
}
