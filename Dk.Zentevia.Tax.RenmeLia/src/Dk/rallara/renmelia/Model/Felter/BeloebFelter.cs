/*
 * Copies a BeloebFelt array into a list and lets callers look up fields by FeltNummer and take
 * them out one at a time as typed values. Every RemoveX method goes through Remove, so a field is
 * used up on its first read, and a second read of the same number gets that method's default.
 * Lookups scan the list in order and use the first match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;

namespace dk.rallara.renmelia.Model.Felter {
    internal class BeloebFelter {
        private List<BeloebFelt> values;

        /// <summary>
        /// A new list is built, so removals leave the source array unchanged.
        /// </summary>
        public BeloebFelter(BeloebFelt[] source) {
            values = new List<BeloebFelt>(source);
        }

        public BeloebFelt Get(int index) {
            if (values[index] != null) {
                return values[index];
            }
            return null;
        }

        public int Count() {
            return values.Count();
        }

        // Helpfunction - index
        public int ItemIndex(string FeltNr) {
            var found = false;
            // Returns the position of the first field whose FeltNummer matches exactly, or -1 if
            // none does.
            for (var i = 0; i < values.Count() && !found; i++) {
                if (values[i].FeltNummer == FeltNr) {
                    found = true;
                    return i;
                }
            }

            return -1;
        }

        // Helpfunction - index
        public bool Contains(string FeltNr) {
            return ItemIndex(FeltNr) > -1;
        }

        // Helpfunction - index
        public BeloebFelt Remove(string FeltNr) {
            BeloebFelt felt = null;
            var index = ItemIndex(FeltNr);
            if (index > -1) {
                felt = values[index];
                values.RemoveAt(index);
            }
            return felt;
        }

        /// <summary>
        /// Gives true only when the field existed and its Rettet equals TrueIndikator exactly; the
        /// field is removed either way.
        /// </summary>
        public bool RemoveBool(string FeltNr, string TrueIndikator) {
            var felt = Remove(FeltNr);
            if (felt != null && felt.Rettet == TrueIndikator) {
                return true;
            }
            return false;
        }

        public int RemoveInt(string FeltNr) {
            var felt = Remove(FeltNr);
            if (felt != null) {
                // An empty value maps to -1, the same as a missing field; other text goes to
                // Convert.ToInt32, which throws on text that is not a number.
                return felt.Rettet == "" ? -1 : Convert.ToInt32(felt.Rettet);
            }
            return -1;
        }

        public DateTime? RemoveDateTime(string feltNr, string dateFormat) {
            var bFelt = Remove(feltNr);
            if (bFelt != null) {

                // To handle datetime input from SKAT like Fhv,Y,Y,Y,Y being converted to US-Style DateTime.ParseExact can cast days as months
                dateFormat = dateFormat.Replace("Y", "y").Replace("D", "d").Replace("m", "M");
                // After the Replace calls above, "DD-MM-YYYY" becomes "dd-MM-yyyy" and a lowercase
                // "mm" becomes "MM", so it is read as a month and not as minutes.
                string[] formats = { dateFormat };
                // A value of "0" means there is no date and gives null; the field has still been
                // removed.
                if (bFelt.Rettet == "0") {
                    return null;
                }

                try {
                    return DateTime.ParseExact(bFelt.Rettet, formats, new System.Globalization.CultureInfo("da-DK"), System.Globalization.DateTimeStyles.None);
                } catch (Exception) {
                    // A parse failure is logged and shown in a message box, and the method then
                    // falls through to return null.
                    var logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
                    string msg = "Programmet fejler pga. at der er problemer med et datoformat. Kontakt supporten på tlf. 12 34 56 78.";
                    logger.Error(msg);
                    MyMessageBox.Show(msg, "Programfejl", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                }
            }
            return default(DateTime?);
        }

        public decimal RemoveDecimal(string FeltNr) {
            var felt = Remove(FeltNr);
            if (felt != null) {
                // A missing field gives 0; Convert.ToDecimal parses with the current culture and
                // returns 0 for a null value.
                return Convert.ToDecimal(felt.Rettet);
            }
            return 0;
        }

        public string RemoveString(string FeltNr) {
            var felt = Remove(FeltNr);
            if (felt != null) {
                // A missing field gives an empty string.
                return felt.Rettet;
            }
            return "";
        }
    }
}
