/*
 * Pulls identifier text out of strings: a caption's segment after the first colon, and an id's
 * text after its first comma.
 */
using System;

namespace Dk.Zentevia.Tax.RenmeLia.Model
{
    class Converter
    {
        public string ResolveSeNummerFromCaption(string caption)
        {
            // Takes the segment between the first and second colon; a caption without a colon
            // throws IndexOutOfRangeException.
            string seAndBrackets = caption.Split(':')[1];
            string se = seAndBrackets.Trim(' ', ')');
            return se;
        }

        public string ResolveVirkFeltFromId(string seAndId)
        {
            // Finds the first comma, so "A,B,C" yields "B,C"; no comma yields "".
            int lastcomma = seAndId.IndexOf(",");
            string virkfelt = "";
            if (lastcomma != -1)
            {
                virkfelt = seAndId.Substring(lastcomma + 1);
            }
            return virkfelt;
        }
    }
}
