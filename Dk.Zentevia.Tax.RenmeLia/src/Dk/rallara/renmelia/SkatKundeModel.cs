/*
 * Holds a person's CPR, the year as text, and the taxpayer data. The values are set only through
 * the constructor, which logs them at debug level.
 */
using System.Reflection;
using log4net;

namespace dk.rallara.renmelia
{
    class SkatKundeModel
    {
        public SkatKundeModel(string cpr, int aar, Model.SkatteyderData skatteyder)
        {
            log.Debug("SkatKundeModel.Create(cpr,år,skatteyder): " + cpr + " , " + aar + " , " + skatteyder);
            Cpr = cpr;
            // The year is stored as text, so 2010 becomes "2010".
            Aar = aar.ToString();
            Skatteyder = skatteyder;
        }
        public string Cpr { get; private set; }
        public string Aar { get; private set; }
        public Model.SkatteyderData Skatteyder { get; private set; }
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
