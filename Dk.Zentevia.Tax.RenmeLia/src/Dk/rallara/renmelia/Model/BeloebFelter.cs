using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace dk.rallara.renmelia.Model {
    /// <summary>
    /// Repræsenterer indberetningsfeltet. Klassen benyttes til at håndtere interne feltber for ejendomserne
    /// </summary>
    class BeloebFelter {

        /// <summary>
        /// Feltet i ejendmsskemaet.
        /// </summary>
        List<BeloebFelt> values;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="source"></param>
        public BeloebFelter(BeloebFelt[] source) {
            int len = source.Count();

	        // The array is copied, so Remove never alters the caller's array, but the field
	        // objects are shared. A null source throws.
	        values = new List<BeloebFelt>(source);
	    }

        /// <summary>
        /// Henter et felt fra indberetningsskemaet
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public BeloebFelt Get(int index) {
            // An index outside 0..Count()-1 throws ArgumentOutOfRangeException.
            if (values[index] != null) {
                return values[index];
            }
            else {
                return null;
            }
        }

        /// <summary>
        /// Tæller antallet af felter i indberetningsskemaet.
        /// </summary>
        /// <returns></returns>
        public int Count() {
            return values.Count();
        }

        /// <summary>
        /// Søger efter feltets index i indberetningsskemaet
        /// </summary>
        /// <param name="FeltNr"></param>
        /// <returns></returns>
        public int ItemIndex(string FeltNr) {
            bool found = false;
            // This is a linear search returning the first match, or -1. With duplicate numbers,
            // only the first is found. Null entries in the list throw here.
            for (int i = 0; i < values.Count() && !found; ++i) {
                if (values[i].FeltNummer == FeltNr) {
                    found = true;
                    return i;
                }
                
            }
            return -1;
        }

        /// <summary>
        /// Søger og efter og returnerer true, hvis indberetningsfeltet findes i indberetningsskemaet
        /// </summary>
        /// <param name="FeltNr"></param>
        /// <returns></returns>
        public bool Contains(string FeltNr) {
            return ItemIndex(FeltNr) > -1;
        }

        /// <summary>
        /// Fjerner og returnerer et felt fra indberetningsskemaet
        /// </summary>
        /// <param name="FeltNr"></param>
        /// <returns></returns>
        public BeloebFelt Remove(string FeltNr) {
            BeloebFelt item = null;
            // The field is taken out, so each field is read once. A repeat call gets the next
            // duplicate or the default.
            int index = ItemIndex(FeltNr);
            if (index > -1) {
                item = values[index];
                values.RemoveAt(index);
            }
            return item;
        }

        /// <summary>
        /// Fjerner et indberetningsfelt fra indberetningsskemaet . Returnerer true/false alt efter hvilken
        /// af TrueIndikatoren
        /// </summary>
        /// <param name="FeltNr"></param>
        /// <param name="TrueIndikator"></param>
        /// <returns></returns>
        public bool RemoveBool(string FeltNr, string TrueIndikator) {
            BeloebFelt bf = Remove(FeltNr);
            // This is an exact, case-sensitive string match. A missing field gives false.
            if (bf != null && bf.Rettet == TrueIndikator) {
                return true;
            }
            return false; 
        }

        /// <summary>
        /// Fjerner et indberetningsfelt fra indberetningsskemaet og returnerer indholdet som et int
        /// </summary>
        /// <param name="FeltNr"></param>
        /// <returns></returns>
        public int RemoveInt(string FeltNr) {
            BeloebFelt bf = Remove(FeltNr);
            if (bf != null) {
                // -1 stands for both missing and empty, so a stored -1 can't be told apart. Null
                // Rettet converts to 0. Non-numeric text throws FormatException, and values out of
                // range throw OverflowException.
                if (bf.Rettet == "") return -1;
                else return Convert.ToInt32(bf.Rettet);
            }
            return -1;
        }

        /// <summary>
        /// Fjerner et indberetningsfelt fra indberetningsskemaet og returnerer indholdet som et datetime
        /// </summary>
        /// <param name="FeltNr"></param>
        /// <returns></returns>
        public DateTime? RemoveDateTime(string FeltNr) {
            BeloebFelt bf = Remove(FeltNr);
            if (bf != null) {
                string[] ss = {"dd-MM-yyyy"};
                // "0" means no date. Anything else must be a two-digit day, two-digit month and
                // four-digit year joined by hyphens, or ParseExact throws.
                if (bf.Rettet == "0")
                    return null;
                else
                    return DateTime.ParseExact(bf.Rettet, ss, new CultureInfo("da-DK"), DateTimeStyles.None);
            }
            return null;
        }

        /// <summary>
        /// Fjerner et indberetningsfelt fra indberetningsskemaet og returnerer indholdet som et decimal
        /// </summary>
        /// <param name="FeltNr"></param>
        /// <returns></returns>
        public Decimal RemoveDecimal(string FeltNr) {
            BeloebFelt bf = Remove(FeltNr);
            if (bf != null) {
                // This parses with the fixed da-DK culture, like the dates, so the decimal
                // separator does not depend on the machine. Missing or null gives 0.
                return Convert.ToDecimal(bf.Rettet, new CultureInfo("da-DK"));
            }
            return 0;
        }

        /// <summary>
        /// Fjerner et indberetningsskema og returnerer indholdet som en string
        /// </summary>
        /// <param name="FeltNr"></param>
        /// <returns></returns>
        public String RemoveString(string FeltNr) {
            BeloebFelt bf = Remove(FeltNr);
            if (bf != null) {
                // The value is returned as stored, which may be null. Only a missing field gives
                // "".
                return bf.Rettet;
            }
            return "";
        }
    }
}
