/*
 * Holds one taxpayer's cpr value, income year and SkatteyderData, all set once by the constructor
 * and read-only to other classes. The constructor logs its three arguments at debug level and
 * stores the year as decimal text, so 42 becomes "42".
 */
using log4net;
using System.Reflection;

namespace Dk.Zentevia.Tax.RenmeLia.Model
{
    class SkatKundeModel
    {
        private static readonly ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public SkatKundeModel(string cpr, int aar, SkatteyderData skatteyder)
        {
            log.Debug("SkatKundeModel.Create(cpr,år,skatteyder): " + cpr + " , " + aar + " , " + skatteyder);
            Cpr = cpr;
            Aar = aar.ToString();
            Skatteyder = skatteyder;
        }

        public string Cpr { get; private set; }

        public string Aar { get; private set; }

        public SkatteyderData Skatteyder { get; private set; }

    }
}
