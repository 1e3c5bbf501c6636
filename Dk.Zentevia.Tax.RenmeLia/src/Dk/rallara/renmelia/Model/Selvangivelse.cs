/*
 * Locks fixed groups of amount fields on a return based on three controlling fields, "A", "B" and
 * "C". Each controlling field governs its own list of field numbers. When that field exists and
 * its Rettet is exactly "Nej", every matching entry in BeloebFelter gets Laast set to true and the
 * note "Feltlåst felt". A missing controlling field, or any other Rettet value, leaves its group
 * untouched. Nothing here ever unlocks a field, so calling it again only rewrites the same values.
 */
using System.Linq;

namespace dk.rallara.renmelia.Model
{
    public class Selvangivelse : Skema 
    {
        /// <summary>
        /// The three blocks are independent: a missing "A" does not stop "B" or "C" from being
        /// applied.
        /// </summary>
        public void SetFeltlaastFelter()
        {
            var felt = FindBeloebFelt("A");

            if (felt != null)
            {
                var feltNumre = new[]
                                    {
                                        "2100"
                                        , "2290"
                                        , "2470"
                                    };

                // Numbers in the list that have no matching field in BeloebFelter are skipped
                // without error.
                var xs = BeloebFelter.Where(x => feltNumre.Contains(x.FeltNummer));

                foreach (var x in xs)
                {
                    // This test depends only on the controlling field, so with Rettet "Ja" the
                    // loop runs but changes nothing.
                    if (felt.Rettet == "Nej")
                    {
                        x.Laast = true;
                        x.Note = "Feltlåst felt";
                    }
                }
            }
            felt = FindBeloebFelt("B");
            if (felt != null)
            {
                var feltNumre = new[]
                                    {
                                        "202"
                                        , "210"
                                        , "243"
                                        , "204"
                                        , "229"
                                        , "256"
                                        , "416"
                                        , "477"
                                        , "247"
                                        , "489"
                                        , "458"
                                        , "439"
                                        , "412"
                                        , "447"
                                        , "448"
                                    };

                var xs = BeloebFelter.Where(x => feltNumre.Contains(x.FeltNummer));

                foreach (var x in xs)
                {
                    if (felt.Rettet == "Nej")
                    {
                        x.Laast = true;
                        x.Note = "Feltlåst felt";
                    }
                }
            }
            // Group "C" holds a single field number, 433.
            felt = FindBeloebFelt("C");
            if (felt != null)
            {
                var feltNumre = new[]
                                    {
                                        "433"
                                    };

                var xs = BeloebFelter.Where(x => feltNumre.Contains(x.FeltNummer));

                foreach (var x in xs)
                {
                    if (felt.Rettet == "Nej")
                    {
                        x.Laast = true;
                        x.Note = "Feltlåst felt";
                    }
                }
            }
        }
    }
}
