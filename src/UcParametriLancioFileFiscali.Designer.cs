namespace TestScrapingLauncher
{
    partial class UcParametriLancioFileFiscali
    {
        private void InitializeComponent() => throw new System.NotImplementedException(); // placeholder until issue 6
    }
}
