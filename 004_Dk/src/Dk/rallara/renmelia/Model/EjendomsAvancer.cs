namespace dk.rallara.renmelia.Model
{
    /// <summary>
    /// Has no state or members beyond the empty constructor.
    /// </summary>
    public class EjendomsAvancer
    {
        public EjendomsAvancer()
        {
        }
    }
}
