/*
 * Lists the available postal sending services and the two display states of a form.
 */
namespace TestScrapingLauncher.Classi
{
    public enum PostalizzatoreEnum
    {
        /// <summary>
        /// First member, so an unset value of this enum, which is 0, means no service has been
        /// chosen.
        /// </summary>
        NonDefinito,
        Multidialogo,
        DocumentiPostali
    }

    public enum StatoFormEnum
    {
        visualizzazioneGenerica,
        nuovoProfilo
    }
}
