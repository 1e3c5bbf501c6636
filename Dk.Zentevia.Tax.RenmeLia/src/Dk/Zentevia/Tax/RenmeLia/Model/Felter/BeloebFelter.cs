/*
 * Wraps a copied list of amount fields and looks them up by field number. Most reads also consume
 * the field: each Remove variant takes the first field with the given number out of the list and
 * turns its Rettet text into a bool, int, date, decimal or string, or returns a fallback when the
 * number is absent. Because the field is removed, a second read of the same number yields the
 * fallback, so callers read each number once. RemoveAndResolveValue does the same with
 * caller-supplied check and conversion delegates.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows;
using log4net;

namespace Dk.Zentevia.Tax.RenmeLia.Model.Felter
{
    internal class BeloebFelter
    {
        private readonly List<BeloebFelt> _values;

        public BeloebFelter(BeloebFelt[] source)
        {
            // Copies the array into a new list, so removals here leave the caller's array
            // unchanged; a null array makes the List constructor throw.
            this._values = new List<BeloebFelt>(source);

        }

        public BeloebFelt Get(int index)
        {
            if (this._values[index] != null)
            {
                return this._values[index];
            }
            else
            {
                return null;
            }
        }

        public int Count()
        {
            return this._values.Count();
        }

        /// <summary>
        /// Linear scan that returns the index of the first field whose FeltNummer equals feltNr, or
        /// -1; with duplicate numbers only the first is found per call.
        /// </summary>
        public int ItemIndex(string feltNr)
        {
            bool found = false;
            for (int i = 0; i < this._values.Count() && !found; i++)
            {
                if (this._values[i].FeltNummer == feltNr)
                {
                    found = true;
                    return i;
                }
            }
            return -1;
        }

        public bool Contains(string feltNr)
        {
            return (this.ItemIndex(feltNr) > -1);
        }

        public BeloebFelt Remove(string feltNr)
        {
            BeloebFelt returnValue = null;

            int tempIndex = this.ItemIndex(feltNr);
            if (tempIndex > -1)
            {
                returnValue = this._values[tempIndex];
                this._values.RemoveAt(tempIndex);
            }
            
            return returnValue;
        }

        /// <summary>
        /// True only when the field exists and its Rettet matches trueIndikator exactly; a missing
        /// field and any other text both give false.
        /// </summary>
        public bool RemoveBool(string feltNr, string trueIndikator)
        {
            BeloebFelt tempBeloebFelt = this.Remove(feltNr);
            if (tempBeloebFelt != null)
            {
                if (tempBeloebFelt.Rettet == trueIndikator)
                {
                    return true;
                }
            }
            return false;
        }

        public int RemoveInt(string feltNr)
        {
            BeloebFelt tempBeloebFelt = this.Remove(feltNr);
            if (tempBeloebFelt != null)
            {
                // An empty value maps to -1, the same as a missing field; other text goes to
                // Convert.ToInt32, which throws on non-numeric input such as "1,5".
                if (tempBeloebFelt.Rettet == "")
                {
                    return -1;
                }
                return Convert.ToInt32(tempBeloebFelt.Rettet);
            }

            return -1;
        }
        public DateTime? RemoveDateTime(string feltNr, string dateFormat)
        {
            BeloebFelt tempBeloebFelt = this.Remove(feltNr);
            if (tempBeloebFelt != null)
            {
                // Maps the pattern letters to .NET tokens, e.g. "DD-mm-YYYY" becomes "dd-MM-yyyy";
                // a lowercase "m" always becomes month, so the pattern cannot express minutes.
                dateFormat = dateFormat.Replace("Y", "y").Replace("D", "d").Replace("m", "M");
                string[] formats = { dateFormat };
                // A stored "0" stands for no date and gives null before any parsing.
                if (tempBeloebFelt.Rettet == "0")
                {
                    return null;
                }
                // A parse failure is logged and shown in a message box, then falls through to
                // null, so callers cannot tell a bad date from a missing one.
                try
                {
                    return DateTime.ParseExact(tempBeloebFelt.Rettet, formats, new CultureInfo("da-DK"), DateTimeStyles.None);
                }
                catch (Exception)
                {
                    ILog Log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
                    var tempMessage =
                        "Programmet fejler pga. at der er problemer med et datoformat. Kontakt supporten på tlf. 12 34 56 78.";
                    Log.Error(tempMessage);
                    MyMessageBox.Show(tempMessage, "Programfejl",
                        MessageBoxButton.OK, MessageBoxImage.Hand);
                }
                
            }
            return null;
        }

        public decimal RemoveDecimal(string feltNr)
        {
            BeloebFelt tempBeloebFelt = this.Remove(feltNr);
            if (tempBeloebFelt != null)
            {
                // Parsed in the fixed da-DK culture, like the dates, so "," is the decimal mark on
                // any machine.
                return Convert.ToDecimal(tempBeloebFelt.Rettet, new CultureInfo("da-DK"));
            }
            return Decimal.Zero;
        }

        public string RemoveString(string feltNr)
        {
            BeloebFelt tempBeloebFelt = this.Remove(feltNr);
            if (tempBeloebFelt != null)
            {
                return tempBeloebFelt.Rettet;
            }
            return "";
        }

        /// <summary>
        /// Returns (false, defaultValue) when the number is absent; otherwise the validity check
        /// and the conversion both run on the removed field, so the value is resolved even when the
        /// check fails.
        /// </summary>
        internal Tuple<bool, T> RemoveAndResolveValue<T>(string feltNumber, Func<BeloebFelt, bool> isFieldValid, Func<BeloebFelt, T> resolveValue, T defaultValue = default(T))
        {
            var value = defaultValue;
            var beloebFelt = this.Remove(feltNumber);
            if (beloebFelt == null)
            {
                return new Tuple<bool, T>(false, value);
            }

            bool valid = isFieldValid(beloebFelt);
            value = resolveValue(beloebFelt);

            return new Tuple<bool, T>(valid, value);
        }

    }
}
