/*
 * Holds an address as public string fields, not properties, with the coordinates lat and lng
 * stored as text.
 */
namespace MessaggiTrayGeco.ClassiDati
{
    public class CIndirizzoMsg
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
