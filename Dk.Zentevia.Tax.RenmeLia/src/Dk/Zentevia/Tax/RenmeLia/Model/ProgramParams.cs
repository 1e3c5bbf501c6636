/*
 * Holds the startup parameters, read from a dictionary that defaults to the WPF application's
 * Properties, along with the handler for the loaded data file. The constructor sets defaults.
 * SetValues then reads each parameter, logs the results, warns about unknown keys and finally
 * calls SetXmlHandler. SetXmlHandler loads the data XML and picks a Nova or classic handler. Until
 * that succeeds XmlDataHandler stays null, which GetDateFormat tolerates by returning an empty
 * string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Xml.Linq;
using log4net;
using log4net.Appender;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using log4net.Util;


namespace Dk.Zentevia.Tax.RenmeLia.Model
{
    internal class ProgramParams
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType);
        private readonly LogPathResolver _logPathResolver;
        private readonly WinMessages _winMessages;
        private readonly IDictionary _appProperties;
        public XmlDataHandler XmlDataHandler;

        public IDictionary<string, string> IdFelt;

        /// <summary>
        /// Reads Application.Current, so it needs a running WPF application; the other constructor
        /// takes the dependencies directly and rejects null for each.
        /// </summary>
        public ProgramParams() : this(new LogPathResolver(), new WinMessages(), Application.Current.Properties)
        {
        }

        public ProgramParams(LogPathResolver logPathResolver, WinMessages winMessages, IDictionary appProperties)
        {
            _logPathResolver = logPathResolver ?? throw new ArgumentNullException(nameof(logPathResolver));
            _winMessages = winMessages ?? throw new ArgumentNullException(nameof(winMessages));
            _appProperties = appProperties ?? throw new ArgumentNullException(nameof(appProperties));
            
            this.XmlDataFile = "";
            this.LayoutFile = "";
            this.TempLayoutFile = "";
            this.PdfPath = "";
            this.Cpr = "";  // Person CPR
            this.Aar = Convert.ToInt16(DateTime.Now.Year); // Personen indberettes for hvilket indkomstår?
            this.Person = 1; // Personens rolle på skemaerne (ægtefællers rolle)
            this.Prod = false;
            this.LogPath = "";
            this.SeNr = "";
            this.SeNrInCall = false;
            this.Certificat = "";
            this.TestRequest = false;
            IdFelt = new Dictionary<string, string>();
        }

        public string GetDateFormat()
        {
            return XmlDataHandler != null ? XmlDataHandler.GetDateFormat() : String.Empty;
        }

        public void SetValues()
        {
            // Item1 becomes LogPath and Item2 is only logged.
            var paths = _logPathResolver.ResolveLogPath();
            LogPath = paths.Item1;

            // Only exact lowercase "true" or "false" after trimming is accepted. A missing or
            // different value selects production with a warning.
            string production = Param(Const.ParamProduction);
            if (new[] { "true", "false" }.Contains(production))
            {
                Prod = Boolean.Parse(production);
            }
            else
            {
                Prod = true;
                Log.Warn("Parameter production angivet forkert med: " + production + ", hvilket medfører produktionsserveren");
            }

            string testRequest = Param(Const.ParamTestRequest);
            // An unrecognised testRequest value leaves TestRequest at its default of false.
            if (new[] { "true", "false" }.Contains(testRequest))
            {
                TestRequest = Boolean.Parse(testRequest);
            }

            // In test-request mode the file and person parameters are not read. XmlDataFile then
            // stays "", so SetXmlHandler loads nothing unless XmlDataFile was set directly.
            if (!TestRequest)
            {
                XmlDataFile = FileParam(Const.ParamData); // Mere testet i ny metode "SetXmlHandler()"
                LayoutFile = FileParam(Const.ParamLayout);
                TempLayoutFile = Path.Combine(LogPath, "layout.xml");
                PdfPath = Param(Const.ParamPdfpath);
                Cpr = Param(Const.ParamCpr);
                // A missing year or person arrives from Param as "" and makes Convert.ToInt16
                // throw FormatException; a number outside short range throws OverflowException.
                Aar = Convert.ToInt16(Param(Const.ParamAar));
                Person = Convert.ToInt16(Param(Const.ParamPerson));
                // Optional: a missing SE number shows no message and leaves SeNrInCall false.
                SeNr = FileParam(Const.ParamSeNummer, false); // Ikke krav om at medsendes
                SeNrInCall = SeNr != "";
                Certificat = Param(Const.ParamCertificate);
            }
            
            Log.Info(paths.Item2);

            Log.Info("Param, xmlDataFile: " + XmlDataFile);
            Log.Info("Param, layoutFile: " + LayoutFile);
            Log.Info("Param, tempLayoutFile: " + TempLayoutFile);
            Log.Info("Param, pdfPath: " + PdfPath);
            Log.Info("Param, cpr: " + Cpr);
            Log.Info("Param, aar: " + Aar);
            Log.Info("Param, person: " + Person);
            Log.Info("Param, production: " + production);
            Log.Info("Param, logPath: " + LogPath);
            Log.Info("Param, se-nummer: " + SeNr);
            Log.Info("Param, certifikat: " + Certificat);
            Log.Info("Param, testRequest: " + TestRequest);

            var paramNames = new[] { Const.ParamAar, Const.ParamCpr, Const.ParamData, Const.ParamLayout, Const.ParamLogpath,
            Const.ParamPdfpath, Const.ParamPerson, Const.ParamProduction, Const.ParamSeNummer, Const.ParamCertificate,
            Const.ParamTestRequest
            };
            string[] values = new string[_appProperties.Count];
            _appProperties.Values.CopyTo(values, 0);
            // Each key not among the known parameter names shows its own warning box, and the run
            // continues.
            foreach (string key in _appProperties.Keys)
            {
                if (!paramNames.Contains(key))
                {
                    _winMessages.Show("RenmeLia er kaldt med en parameter (" + key + ") der ikke benyttes", "E-indberetning til SKAT", MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            SetXmlHandler();
        }

        /// <summary>
        /// Loads only when XmlDataFile is set and Func.CheckFileEksist accepts it. On a load or
        /// parse failure the error is shown and logged, and XmlDataHandler keeps its previous
        /// value, which is null on the first call.
        /// </summary>
        internal void SetXmlHandler()
        {
            if (XmlDataFile != string.Empty && Func.CheckFileEksist(XmlDataFile, true))
            {
                try
                {
                    var xdoc = XDocument.Load(XmlDataFile);

                    // A data file with FORM elements is a Nova file, any other a classic one.
                    XmlDataHandler = xdoc.Descendants(Const.NovaTagForm).Any() ? (XmlDataHandler)new NovaXmlDataHandler() : new ClassicXmlDataHandler();

                    // The same loaded XDocument decides the handler type and is then attached to
                    // that handler.
                    this.XmlDataHandler.XdocDatafile = xdoc;
                }
                catch (Exception e)
                {
                    _winMessages.Show("Der er problemer med at læse: " + XmlDataFile + " (Error: " + e.Message + ")");
                    Log.Error("Der er problemer med at læse: " + XmlDataFile + " (Error: " + e.Message + ")");
                }
            }
        }

        public string XmlDataFile { get; set; }
        public string LayoutFile { get; set; }
        public string TempLayoutFile { get; set; }
        public string PdfPath { get; set; }
        public string Cpr { get; set; }
        public short Aar { get; set; }
        public short Person { get; set; }
        public bool Prod { get; set; }
        public string LogPath { get; set; }
        public string SeNr { get; set; }
        public bool SeNrInCall { get; set; }
        public string Certificat { get; set; }
        public bool TestRequest { get; set; }

        /// <summary>
        /// Returns the raw, untrimmed value, or "" when the key is missing, null or empty;
        /// errorMess decides whether that case is shown and logged as an error.
        /// </summary>
        private string FileParam(string name, bool errorMess = true)
        {
            string value = "";
            if ((_appProperties[name]?.ToString() ?? "") == "")
            {
                if (errorMess)
                {
                    _winMessages.Show("Fejl: Parameteren '" + name + "' mangler, og skal angives/medsendes.");
                    Log.Error("Fejl: Parameteren '" + name + "' mangler, og skal angives/medsendes.");
                }
            }
            else
            {
                value = _appProperties[name].ToString();
            }
            return value;
        }
        /// <summary>
        /// Returns the trimmed value, or "" with a warning when the key is absent.
        /// </summary>
        private string Param(string name)
        {
            if (_appProperties.Contains(name))
            {
                return _appProperties[name].ToString().Trim();
            }
            
            Log.Warn("Parameter fejl: " + name + " er ikke angivet.");
            return "";
        }
    }
}
