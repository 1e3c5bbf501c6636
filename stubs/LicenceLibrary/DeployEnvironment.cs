// Stand-in for Cyvevia.Utils.Mithrandir.DeployEnvironment of the licence library (the maker's, which cannot be had).
namespace Cyvevia.Utils.Mithrandir
{
    public enum DeployEnvironment
    {
        Production
    }
}
