/*
 * Wraps one name string; the constructor stores any value, including null.
 */
namespace dk.rallara.renmelia.Model
{
	public class SkemaNavn
	{
		public string Name { get; set; }
		public SkemaNavn(string navn)
		{
			Name = navn;
		}
	}
}
