using System.Collections.Generic;

namespace R75Viewer.Model.Felter
{
    /// <summary>
    /// A screen (form) of the calling program and its fields. ShortName is the form's name in the
    /// export; the screen "SYS" is the system screen that the field dialog leaves out.
    /// </summary>
    public class Screen
    {
        public Screen(string name, string shortName, List<Felt> felter)
        {
            Name = name;
            ShortName = shortName;
            Felter = felter;
        }

        public string Name { get; private set; }

        public string ShortName { get; private set; }

        public List<Felt> Felter { get; private set; }
    }
}
