// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using GecoWebScraping.Classi;

namespace GecoWebScraping.Classi
{
    public partial class C770Parser
    {
        public void Parse(string pNomeFile) => throw new NotImplementedException();
        public object DatiCsv { get; set; }
        public string ToCSV() => throw new NotImplementedException();
    }
}
