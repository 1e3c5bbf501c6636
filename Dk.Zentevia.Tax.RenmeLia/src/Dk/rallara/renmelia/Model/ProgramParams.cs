/*
 * Reads the startup parameters held in Application.Current.Properties into typed properties, then
 * loads the data file and picks an XmlDataHandler subclass to read it. SetValues runs the whole
 * sequence. It settles the log folder first and redirects the first log4net appender there, then
 * reads the remaining parameters, and it ends by calling SetXmlHandler. XmlDataHandler is
 * therefore null until that call, and it stays null if the data file cannot be read. FileParam
 * reports a missing parameter in a message box and the error log unless told not to. Param only
 * logs a warning. Both return "" for a missing value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Schema;
using System.Xml;
using System.Reflection;
using System.Xml.Linq;
using System.Windows;
using dk.rallara.renmelia;
using System.Xml.Xsl;
using System.Security.Permissions;
using log4net.Appender;
using log4net;

namespace dk.rallara.renmelia.Model
{
    class ProgramParams
    {
        private static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Assigned only by SetXmlHandler, which SetValues calls as its last step.
        /// </summary>
        public XmlDataHandler XmlDataHandler;

        public String          XmlDataFile { get; set; }
        public String          LayoutFile { get; set; }
        public String          TempLayoutFile { get; set; }
        public String          PdfPath { get; set; }
        public String          Cpr { get; set; }
        public short           Aar { get; set; }
        public short           Person { get; set; }
        public Boolean         Prod { get; set; }
        public String          LogPath { get; set; }
        public String          SeNr { get; set; }
        public Boolean         SeNrInCall { get; set; }



        
        /// <summary>
        /// LogPath must be settled before anything else, because TempLayoutFile is built under it
        /// and every later log line should reach the redirected appender file.
        /// </summary>
        public void SetValues() 
        {
            // sæt filnavne mm


            string logpath = Properties.Settings.Default.Logpath;
            // Records which source supplied the log path. It is logged only near the end of
            // SetValues, after the appender has been moved, so the message lands in the new log
            // file.
            string xyz = "";
            // The config setting wins over the logpath parameter. That parameter is read with
            // errorMess false, so leaving it out shows no message box.
            if (!String.IsNullOrEmpty(logpath))
            {
                LogPath = logpath;
                xyz = "Logpath forsøges sat ud fra " + "RenmeLia.exe.config";
                
            }
            else
            {
                LogPath = FileParam(Const.ParamLogpath, false);
                xyz = "Logpath forsøges sat ud fra parameter logpath";
            }
                       
            // When neither the config nor the parameter gives a value, the user's temp folder is
            // used.
            if (LogPath == "")
            {
                LogPath = System.IO.Path.GetTempPath();
                xyz = "Logpath forgæves forsøges sat ud fra " + "RenmeLia.exe.config eller parameter logpath, nu sættes den til: " + LogPath;                
            }

            if (LogPath != "")
            {
                IAppender[] appenders = log4net.LogManager.GetRepository().GetAppenders();
                    if (appenders.Length > 0)
                    {
                        // The cast requires the first configured appender to be a
                        // RollingFileAppender.
                        RollingFileAppender appender = (RollingFileAppender)appenders[0];

                        // Only the file name is kept from the configured appender, so a configured
                        // name such as "renmelia.log" under LogPath "C:\Temp\" becomes
                        // "C:\Temp\renmelia.log".
                        string logfile = System.IO.Path.GetFileName(appender.File);
                        try
                        {
                            logfile = System.IO.Path.Combine(LogPath, logfile);
                            appender.File = logfile;
            
                            // log4net applies a changed File property only after ActivateOptions,
                            // so without this call logging would continue to the configured
                            // location.
                            appender.ActivateOptions();

                            Log.Info("*******************************************************************************");
                            Log.Info("Logpath sat til: " + appender.File);
                        }
                        catch (Exception)
                        {
                            
                            string logMess = "Der er problemer med at tilgå/oprette logfilen " + LogPath + logfile;
                            Log.Info("*******************************************************************************");
                            Log.Error(logMess);
                            MyMessageBox.Show(logMess + System.Environment.NewLine + Properties.Resources.strKontaktMI, 
                                   "Fejl ved opstart af E-indberetning til SKAT",
                                   MessageBoxButton.OK, MessageBoxImage.Hand);
                            // Shutdown only asks the application to end, and the rest of SetValues
                            // still runs after it.
                            Application.Current.Shutdown();
                        }
            
                    }
            }
            else
            {
                IAppender[] appenders = log4net.LogManager.GetRepository().GetAppenders();
                if (appenders.Length > 0)
                {
                    RollingFileAppender appender = (RollingFileAppender)appenders[0];

                    // Keeps just the root of the configured log file, so "C:\logs\renmelia.log"
                    // gives "C:\".
                    LogPath = System.IO.Path.GetPathRoot(appender.File);

                    Log.Info("*******************************************************************************");
                    Log.Info("Logpath sat ud fra appender til:" + LogPath);

                }
            }

            // Last fallback for an empty LogPath, giving the local application data folder plus
            // "Rallara Informatik\RenmeLia".
            if (LogPath == "")
            {
                LogPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
                LogPath = System.IO.Path.Combine(LogPath, "Rallara Informatik");
                LogPath = System.IO.Path.Combine(LogPath, "RenmeLia");

                Log.Info("Logpath tom, burde ikke opstå! Nu sat til:" + LogPath);
            }
            // The data and layout files are required and produce an error box when missing. The
            // se-nummer is optional, and SeNrInCall is true only when it was passed with a
            // non-empty value.
            XmlDataFile = FileParam(Const.ParamData);
            LayoutFile = FileParam(Const.ParamLayout);
            SeNr = FileParam(Const.ParamSeNummer, false);
            SeNrInCall = (SeNr != "");
            TempLayoutFile = System.IO.Path.Combine(LogPath, "layout.xml");
            PdfPath = Param(Const.ParamPdfpath);
            Cpr = Param(Const.ParamCpr);
            // Param returns "" for a missing parameter. Convert.ToInt16 throws FormatException on
            // "" or non-numeric text, and OverflowException outside -32768..32767.
            Aar = Convert.ToInt16(Param(Const.ParamAar));
            Person = Convert.ToInt16(Param(Const.ParamPerson));

            String production = Param(Const.ParamProduction);
            // Only lowercase "true" or "false" is accepted after Param's trimming, so " false "
            // parses but "False" or a missing value leaves Prod at true with a warning.
            if (new String[] { "true", "false" }.Contains(production))
            {
                Prod = Boolean.Parse(production);
            }
            else
            {
                Prod = true;
                Log.Warn("Parameter production angivet forkert med: " + production + ", hvilket medfører produktionsserveren");
            }
           
           

            Log.Info(xyz);
            Log.Info("Param, xmlDataFile: " + XmlDataFile);
            Log.Info("Param, layoutFile: " + LayoutFile);
            Log.Info("Param, tempLayoutFile: " + TempLayoutFile);
            Log.Info("Param, pdfPath: " + PdfPath);
            Log.Info("Param, logPath: " + LogPath);
            Log.Info("Param, se-nummer: " + SeNr);
            Log.Info("Param, cpr: " + Cpr);
            Log.Info("Param, aar: " + Aar);
            Log.Info("Param, person: " + Person);
            Log.Info("Param, production: " + production);

            String[] parameters = { Const.ParamAar,
                                    Const.ParamCpr,
                                    Const.ParamData,
                                    Const.ParamLayout,
                                    Const.ParamLogpath,
                                    Const.ParamPdfpath,
                                    Const.ParamPerson,
                                    Const.ParamProduction,
                                    Const.ParamSeNummer };
            
            String[] properties = new String[Application.Current.Properties.Count];
            Application.Current.Properties.Values.CopyTo(properties, 0);

            // Each key outside the known parameter list gets its own message box, and startup
            // continues regardless.
            foreach (String p in Application.Current.Properties.Keys)
            {
                if (!parameters.Contains(p))
                {
                    MyMessageBox.Show(string.Format("RenmeLia er kaldt med en parameter ({0}) der ikke benyttes", p), "E-indberetning til SKAT", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }

          
            //indlæs XElement xdocDatafile
            SetXmlHandler();
        
        }


        /// <summary>
        /// The data file is parsed with DtdProcessing.Parse and a null XmlResolver, so the DTD is
        /// processed but no external resource is fetched. Whitespace-only nodes are dropped. The
        /// Nova handler is chosen when any NovaTagForm element appears anywhere in the document,
        /// and the classic handler otherwise. Any exception, such as a missing file or malformed
        /// XML, is shown and logged, and the XmlDataHandler field keeps its previous value.
        /// </summary>
        internal void SetXmlHandler()
        {
            try
            {
                XDocument xdocDatafile;
                XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Parse, XmlResolver = null, IgnoreWhitespace = true };
                using (XmlReader reader = XmlReader.Create(XmlDataFile, settings))
                {
                    xdocDatafile = XDocument.Load(reader);
                }

                if (xdocDatafile.Descendants(Const.NovaTagForm).Any())
                {
                    //ny nova
                    XmlDataHandler = new NovaXmlDataHandler();
                }
                else
                {
                    //gammel clw
                    XmlDataHandler = new ClassicXmlDataHandler();
                }
              
                XmlDataHandler.XdocDatafile = xdocDatafile;
            }
             catch (Exception e)
            {
                MyMessageBox.Show("Der er problemer med at læse: " + XmlDataFile + " (Error: " + e.Message + ")");
                Log.Error("Der er problemer med at læse: " + XmlDataFile + " (Error: " + e.Message + ")");
            }
        }

        
        private String FileParam(String name, Boolean errorMess = true)
        {
            String value = "";

            // String.Concat turns a missing key's null into "", so an absent parameter and an
            // empty one are treated alike.
            if (String.Concat(Application.Current.Properties[name]) == "")
            {
                if (errorMess)
                {
                    MyMessageBox.Show(String.Format("Fejl: Parameteren '{0}' mangler, og skal angives/medsendes.", name));
                    Log.Error(String.Format("Fejl: Parameteren '{0}' mangler, og skal angives/medsendes.", name));
                }
            }
            else
            {
                //sætter filnavn med filepath
                value = Application.Current.Properties[name].ToString();
                               
            }

            return value;
        }

        private String Param(String name)
        {
            if (Application.Current.Properties.Contains(name))
            {
                // A present value is trimmed. A missing one only produces a warning and yields "".
                String value = Application.Current.Properties[name].ToString().Trim();

                return value;
            }

            Log.Warn("Parameter fejl: " + name + " er ikke angivet.");
            return "";
            
        }
                      
    }
}
