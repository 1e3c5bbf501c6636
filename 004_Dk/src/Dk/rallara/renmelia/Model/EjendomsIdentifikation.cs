namespace dk.rallara.renmelia.Model
{
	class EjendomsIdentifikation
	{
		public EjendomsIdentifikation()
		{
		}
	}
}
