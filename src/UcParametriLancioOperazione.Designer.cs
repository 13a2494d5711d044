namespace TestScrapingLauncher
{
    partial class UcParametriLancioOperazione
    {
        private void InitializeComponent() => throw new System.NotImplementedException(); // placeholder until issue 6
    }
}
