using System.Collections.Generic;

namespace R75Viewer.Model
{
    /// <summary>
    /// The securities index codes (shares, investment funds, bonds) whose rows the licence check
    /// locks. No file of the project lists SKAT's codes; these are to be checked against SKAT's
    /// list of R75 index codes.
    /// </summary>
    public class Constants
    {
        public readonly HashSet<string> AktieIndekser = new HashSet<string> { "61", "62", "63", "64", "65", "66" };

        public readonly HashSet<string> InvesteringsforeningIndekser = new HashSet<string> { "67", "68" };

        public readonly HashSet<string> ObligationIndekser = new HashSet<string> { "69" };
    }
}
