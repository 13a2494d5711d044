namespace TestScrapingLauncher
{
    partial class UcListaEsiti
    {
        private void InitializeComponent() => throw new System.NotImplementedException(); // placeholder until issue 6
    }
}
