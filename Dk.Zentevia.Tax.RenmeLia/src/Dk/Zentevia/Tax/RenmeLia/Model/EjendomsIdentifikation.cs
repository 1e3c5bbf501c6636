/*
 * Declares an empty model class whose only member is a parameterless constructor.
 */
namespace Dk.Zentevia.Tax.RenmeLia.Model
{
	class EjendomsIdentifikation
	{
		public EjendomsIdentifikation()
		{
		}
	}
}
