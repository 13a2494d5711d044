namespace TestScrapingLauncher
{
    partial class UcListaFatture
    {
        private void InitializeComponent() => throw new System.NotImplementedException(); // placeholder until issue 6
    }
}
