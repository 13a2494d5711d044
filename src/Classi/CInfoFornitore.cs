/*
 * Describes a supplier by fiscal code and description, with equality and hashing based only on the
 * fiscal code. Two instances with the same codiceFiscale and different descrizione therefore count
 * as duplicates in sets, dictionaries and Distinct.
 */
using System;

namespace TestScrapingLauncher.Classi {
    public class CInfoFornitore : IEquatable<CInfoFornitore> {
        public string codiceFiscale { get; set; }
        public string descrizione { get; set; }

        public CInfoFornitore(string pCodiceFiscale, string pDescrizione) {
            codiceFiscale = pCodiceFiscale;
            descrizione = pDescrizione;
        }

        public bool Equals(CInfoFornitore other) {
            if (other == null)
                return false;
            return codiceFiscale == other.codiceFiscale;
        }

        public override bool Equals(object obj) {
            return Equals(obj as CInfoFornitore);
        }

        public override int GetHashCode() {
            // Kept in step with Equals: both use codiceFiscale alone, so equal objects hash alike.
            return codiceFiscale.GetHashCode();
        }
    }
}
