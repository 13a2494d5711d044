// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using TestScrapingLauncher.Classi.Interfacce;

namespace TestScrapingLauncher.Classi.Migrations
{
    public partial class CGestoreMigrations
    {
        public CGestoreMigrations(IFrmPrincipale pForm) { }
        public void EseguiMigration(string pVersioneDB, string pVersioneApplicazione) => throw new NotImplementedException();
        public void EliminaEventualiSoggettiDoppi() => throw new NotImplementedException();
    }
}
