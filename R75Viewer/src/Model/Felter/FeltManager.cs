using System;
using System.Collections.Generic;
using System.Linq;

namespace R75Viewer.Model.Felter
{
    /// <summary>
    /// The catalogue of the calling program's screens and fields. Current is set when the map file
    /// is read (R75Mapping), which holds the catalogue.
    /// </summary>
    public class FeltManager
    {
        public FeltManager(List<Screen> screens)
        {
            Screens = screens;
        }

        public static FeltManager Current { get; internal set; }

        public List<Screen> Screens { get; private set; }

        private Felt Find(string felt)
        {
            return Screens.SelectMany(s => s.Felter).FirstOrDefault(f => f.ID == felt);
        }

        /// <summary>
        /// ShortName of the screen that holds the field, "" for a field the catalogue lacks.
        /// </summary>
        public string GetFeltScreen(string felt)
        {
            Screen screen = Screens.FirstOrDefault(s => s.Felter.Any(f => f.ID == felt));
            return screen == null ? "" : screen.ShortName;
        }

        public string GetFeltDescription(string felt)
        {
            Felt f = Find(felt);
            return f == null ? "" : f.Description;
        }

        /// <summary>
        /// The field's ID as the catalogue writes it, matched without regard to case; null when the
        /// catalogue lacks it.
        /// </summary>
        public string CaseFelt(string felt)
        {
            return Screens.SelectMany(s => s.Felter).Where(f => string.Equals(f.ID, felt, StringComparison.OrdinalIgnoreCase)).Select(f => f.ID).FirstOrDefault();
        }

        public bool FeltExists(string felt)
        {
            return Find(felt) != null;
        }
    }
}
