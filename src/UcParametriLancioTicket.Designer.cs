namespace TestScrapingLauncher
{
    partial class UcParametriLancioTicket
    {
        private void InitializeComponent() => throw new System.NotImplementedException(); // placeholder until issue 6
    }
}
