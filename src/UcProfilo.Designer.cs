namespace TestScrapingLauncher
{
    partial class UcProfilo
    {
        private void InitializeComponent() => throw new System.NotImplementedException(); // placeholder until issue 6
    }
}
