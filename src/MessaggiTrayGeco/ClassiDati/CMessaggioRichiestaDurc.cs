/*
 * A request listing fiscal codes in cod_fiscale, which starts as an empty list rather than null.
 */
using System.Collections.Generic;

namespace MessaggiTrayGeco.ClassiDati
{
    public class CMessaggioRichiestaDurc : CMessaggioRichiestaBase
    {
        public List<string> cod_fiscale { get; set; } = new List<string>();
        public string applicativo { get; set; }
    }
}
