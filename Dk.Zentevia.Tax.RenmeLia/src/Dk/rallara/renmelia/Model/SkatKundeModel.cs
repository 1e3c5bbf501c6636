/*
 * Read-only record bundling a CPR string, a year as text and a SkatteyderData object; the private
 * setters allow values only through the constructor.
 */
using System.Reflection;
using dk.rallara.renmelia.SkatPersonWS;

namespace dk.rallara.renmelia.Model
{
    internal class SkatKundeModel
    {
        #region Logging
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        /// <summary>
        /// Logs all three inputs at debug level, then stores the year as decimal text, for example
        /// 2014 becoming "2014".
        /// </summary>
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
