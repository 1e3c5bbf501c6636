namespace dk.rallara.renmelia.Model
{
    /// <summary>
    /// Placeholder with no members; nothing in the shown code reads or fills it.
    /// </summary>
    public class Virksomheder
    {
        public Virksomheder()
        {
            
        }

    }
}
