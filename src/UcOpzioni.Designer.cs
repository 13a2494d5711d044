namespace TestScrapingLauncher
{
    partial class UcOpzioni
    {
        private void InitializeComponent() => throw new System.NotImplementedException(); // placeholder until issue 6
    }
}
