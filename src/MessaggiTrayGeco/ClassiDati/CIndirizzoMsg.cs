// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using MessaggiTrayGeco.ClassiDati;

namespace MessaggiTrayGeco.ClassiDati
{
    public partial class CIndirizzoMsg
    {
        public string via;
        public string civico;
        public string localita;
        public string comune;
        public string provincia;
        public string cap;
        public string lat;
        public string lng;
        public string presso;
    }
}
