namespace R75Viewer.Model.Felter
{
    /// <summary>
    /// A field of the calling program's forms that a value can be mapped to.
    /// </summary>
    public class Felt
    {
        public Felt(string id, string description)
        {
            ID = id;
            Description = description;
        }

        public string ID { get; private set; }

        public string Description { get; private set; }

        public override string ToString()
        {
            return ID + " " + Description;
        }
    }
}
