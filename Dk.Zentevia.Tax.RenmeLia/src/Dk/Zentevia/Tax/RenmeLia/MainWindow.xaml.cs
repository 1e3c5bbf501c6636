/*
 * Main window of a desktop tool that loads a taxpayer's form data from a layout file and an XML
 * data file, shows it as a tree of forms with a filtered field list, and talks to the tax
 * authority's web services. Startup in the constructor reads program parameters, finds a
 * certificate, parses the data into the shared SkatteyderData and binds its root to the window.
 * Every tree or caption selection goes through FilterFelter, which reads the temporary layout file
 * and picks the matching model fields. R75 retrieval and submission each hand a parameter object
 * to a BackgroundWorker; while the worker runs, a modal progress box blocks the click handler, and
 * the completed handler closes that box and reports the result. Settings carry the window
 * placement and the CVR/SE number between runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Dk.Zentevia.Tax.Common;
using Dk.Zentevia.Tax.RenmeLia.Client;
using Dk.Zentevia.Tax.RenmeLia.Model;
using Dk.Zentevia.Tax.RenmeLia.Model.Felter;
using Dk.Zentevia.Tax.RenmeLia.Model.Skemaer;
using Dk.Zentevia.Tax.RenmeLia.Properties;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Net;
using System.Xml.Linq;
using System.Drawing;
namespace Dk.Zentevia.Tax.RenmeLia
{
    /// <summary>
    ///     Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// The logger is named after the declaring type, found by reflection in this static
        /// initializer.
        /// </summary>
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The modal progress window for the worker that is running. It is replaced on each
        /// ShowProgressBoks call and closed by the completed handlers.
        /// </summary>
        private ProgressBarWindow _progressBar;

        /// <summary>
        /// The certificate used for both web service calls. It stays null when neither lookup nor
        /// the picker finds one, and DisableButtons then keeps the service buttons off.
        /// </summary>
        private X509Certificate2 _certificate;
        /// <summary>
        /// Static, so all instances share the parsed data. It is created in the constructor and
        /// filled by ParseData and by R75 retrieval.
        /// </summary>
        private static SkatteyderData _skatteyderData;
        /// <summary>
        /// Set once at startup and passed to both web service clients.
        /// </summary>
        private DateTime appStarted;
        /// <summary>
        /// Guards the rest of the constructor after a parameter error. Application.Current.Shutdown
        /// does not stop the constructor from running on.
        /// </summary>
        private bool _error;
        /// <summary>
        /// The form caption that FilterFelter last showed. The R75 completed handler and the
        /// select-all buttons read it, so it must hold a real form caption, not a tree group name.
        /// </summary>
        private string _selectedTreeView = Dk.Zentevia.Tax.RenmeLia.Properties.Resources.strPersonligIndkomst;
        private ProgramParams _info;
        /// <summary>
        /// Supplies the temporary layout file and the first form caption of each group used when a
        /// group node is selected.
        /// </summary>
        private TempLayout _tempLayout;
        /// <summary>
        /// Carries the KeyDown decision over to KeyUp, so rejected keys do not re-evaluate the
        /// buttons.
        /// </summary>
        private bool _nonNumberEntered;
        #region Init
        /// <summary>
        /// Restores window placement first, then, unless parameters are invalid, loads parameters,
        /// finds a certificate, sets button states and parses data. Exceptions from parameter
        /// loading, certificate lookup or parsing are logged, shown and end the application.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            // Position and size come from user settings that Window_Closed saved on the last exit.
            Top = Dk.Zentevia.Tax.RenmeLia.Properties.Settings.Default.WindowLocation.Y;
            Left = Dk.Zentevia.Tax.RenmeLia.Properties.Settings.Default.WindowLocation.X;

            Width = Dk.Zentevia.Tax.RenmeLia.Properties.Settings.Default.WindowSize.Width;
            Height = Dk.Zentevia.Tax.RenmeLia.Properties.Settings.Default.WindowSize.Height;

            // Parameter validity is decided before this window is built. On failure the user is
            // told and the application shuts down, and _error keeps the rest of the constructor
            // from running.
            if (App.ParamsInvalid)
            {
                _error = true;
                string mess = "Programmet kan ikke starte pga. parameterfejl.";
                Log.Error(mess);
                MyMessageBox.Show(mess + Environment.NewLine + Properties.Resources.strKontaktMI, "E-indberetning til SKAT", MessageBoxButton.OK, MessageBoxImage.Hand);
                Application.Current.Shutdown();
            }

            if (!_error)
            {

                _info = new ProgramParams();
                // SetValues must run before any other use of _info. ShowHideColums, TempLayout and
                // DisableButtons all read it.
                _info.SetValues();
                Log.Info("---------------------------------------------");
                Log.Info(AppDomain.CurrentDomain.BaseDirectory + "RenmeLia.exe MainWindow STARTED");
                Log.Info("Version: " + Assembly.GetExecutingAssembly().GetName().Version.ToString());
                ShowHideColums(true);
                appStarted = System.DateTime.Now;
                _tempLayout = new TempLayout(_info);
                Log.Info("_tempLayout created");

                try
                {
                    // When data comes from the Nova XML handler, the FromApp setting is
                    // overwritten to record that.
                    if (_info.XmlDataHandler is NovaXmlDataHandler)
                        Dk.Zentevia.Tax.RenmeLia.Properties.Settings.Default.FromApp = "SkatNova";

                    // An SE number passed as a parameter takes priority. When it is empty, the
                    // value saved in settings at the last close is used.
                    if (_info.SeNr == string.Empty)
                        txtCVRSE.Text = Dk.Zentevia.Tax.RenmeLia.Properties.Settings.Default.CVRSE;
                    else
                        txtCVRSE.Text = _info.SeNr;

                    Log.Info("Try FindCertificate, prod: " + _info.Prod);
                    // Two lookups: first by the production flag, then by the certificate
                    // parameter. Each swallows its exception and leaves _certificate null, so a
                    // failed lookup only disables the service buttons and does not abort startup.
                    try
                    {
                        _certificate = new CertificateHandler().FindCertificate(_info.Prod);

                    }
                    catch (Exception)
                    {
                        _certificate = null;
                    }

                    if (_certificate == null)
                    {
                        try
                        {
                            _certificate = new CertificateHandler().FindCertificate(_info.Certificat);
                        }
                        catch (Exception)
                        {
                            _certificate = null;
                        }

                    }


                    // With no certificate, lblCert keeps its XAML content.
                    if (_certificate != null)
                    {
                        lblCert.Content = CertName();
                        Log.Info("Certifikar fundet: " + lblCert.Content);
                    }

                    // Sets button states from the mode, the certificate and the SE text. It must
                    // run after txtCVRSE is filled, because it trims that text and checks its
                    // length.
                    DisableButtons();

                    lblCPR.Content = _info.Cpr;
                    gbSkatteyder.Header = gbSkatteyder.Header + " (Person " + _info.Person + ")";

                    // The data object exists even when nothing is parsed, so the validation and
                    // lookup calls later find an empty model rather than null.
                    _skatteyderData = new SkatteyderData();

                    var parseOk = false;

                    // In test-request mode the files are not parsed. parseOk then stays false and
                    // the else-if below is skipped too, so the window opens without a DataContext.
                    if (!_info.TestRequest)
                    {
                        Log.Info("Forsøger ParseData (fra MainWindow)");
                        parseOk = ParseData();
                    }

                    if (parseOk)
                    {
                        Log.Info("ParseData: OK");
                        var skemaVm = _skatteyderData.Root;

                        // In non-production mode a one-second timer is started that calls
                        // LocalHentR75 with timer set to true, and then stops itself.
                        if (!_info.Prod)
                        {
                            this.dispatcherTimer.Tick += new EventHandler(dispatcherTimer_R75);
                            this.dispatcherTimer.Interval = new TimeSpan(0, 0, 1);
                            this.dispatcherTimer.Start();
                        }
          
                        // Selecting the first tree child marks it as the selected form in the view
                        // model. The Root must have at least one child here.
                        skemaVm.Children[0].IsSelected = true;

                        // Binding the root to the window makes the tree and other bindings show
                        // the parsed forms.
                        DataContext = skemaVm;
                    }
                    else if (!_info.TestRequest)
                    {
                        {
                            //error parsing data

                            Log.Error("ParseData: NOT OK");
                            // Reached only outside test-request mode when a layout or data file is
                            // missing. The window is closed, not the whole application.
                            string mess = "Programmet afsluttes pga. manglende programfil.";
                            Log.Error(mess);

                     
                            MyMessageBox.Show(mess + Environment.NewLine + Properties.Resources.strKontaktMI, "E-indberetning til SKAT", MessageBoxButton.OK, MessageBoxImage.Hand);
                     
                            Close();

                        }
                    }

                }
                catch (Exception ex)
                {
                    Log.Error("GENERAL RENMELIA ERROR (from MainWindow())");
                    // Catches any exception from the startup steps above, logs the full exception
                    // text, shows a fixed support message and shuts down.
                    string mess = "Der er sket en utilsigtet fejl ved opstart af RenmeLia, kontakt Solritia Dalnovik supporten på tlf. 12 34 56 78.";

                    Log.Error(mess);
                    Log.Error("EXCEPTION: " + ex.Message + Environment.NewLine + ex.ToString());

                    MyMessageBox.Show(mess);
                    Application.Current.Shutdown();
                }
            }
            
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (_info.TestRequest) { }
        }
        /// <summary>
        /// Single timer, wired in the constructor only for non-production runs.
        /// </summary>
        private DispatcherTimer dispatcherTimer = new DispatcherTimer();

        /// <summary>
        /// Runs once: the fetch is attempted on the first tick and the timer is stopped after
        /// LocalHentR75 returns.
        /// </summary>
        private void dispatcherTimer_R75(object sender, System.EventArgs e)
        {
                LocalHentR75(true);
                dispatcherTimer.Stop();
        }
    
        /// <summary>
        /// Returns true only when both the layout file and the XML data file exist. In that case
        /// the temporary layout is built, the data is parsed into _skatteyderData, and _info.IdFelt
        /// is replaced with a copy of the parser's Id map.
        /// </summary>
        private bool ParseData()
        {
            Log.Debug("ParseData (MainWindow)");
            // The && short-circuits, so the data file is not checked when the layout file is
            // missing.
            var parseOk =
               Func.CheckFileEksist(_info.LayoutFile, true)
               && Func.CheckFileEksist(_info.XmlDataFile, true);

            if (parseOk)
            {

                // The temporary layout is built before parsing, and FilterFelter later reads
                // _info.TempLayoutFile on every selection.
                _tempLayout.CreateTempLayoutFile();

                // The parser fills the existing Root tree of _skatteyderData in place, so the same
                // root can be bound as DataContext afterwards.
                var parser = new DataParser(_info, _skatteyderData.Root);
                string textVersion = "version: " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
                Title = this.Title + " (" + textVersion + ")";


                Mess.DebugShow("Datafil: " + _info.XmlDataFile);
                parser.Parse(_skatteyderData, _info);

                // A new dictionary copies the parser's map, so later changes to _info.IdFelt do
                // not touch the parser's own collection.
                _info.IdFelt = new Dictionary<string, string>(parser.GetIdFelt());
                return parseOk;
              
            }
            else
            {
                Log.Error("ParseData, files NOT OK");
                return parseOk;
            }
         
        }
        #endregion
        #region Left buttons

        /// <summary>
        /// Lets the user pick a certificate, stores its serial number as the last used one, and
        /// refreshes the label and the button states.
        /// </summary>
        private void btnCert_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A cancelled picker may return null. The previous certificate is then lost, and
                // the service buttons are disabled below.
                _certificate = CertificateHandler.SelectCertificate();
                if (_certificate != null)
                {
                    Dk.Zentevia.Tax.RenmeLia.Properties.Settings.Default.LastUsedCertificate = _certificate.SerialNumber;
                }
            }catch(System.Configuration.ConfigurationErrorsException ex)
            {
                Log.Error("EXCEPTION error (btnCert_Click): " + ex.ToString());
            }
            if (_certificate != null)
            {
                lblCert.Content = CertName();
            }

            DisableButtons();
        }
       
        /// <summary>
        /// Despite its name, this sets the service buttons either way. In test-request mode only
        /// the test button is offered, and it is enabled when a certificate exists. Otherwise R75
        /// retrieval and submission need an SE text of at least seven characters after trimming,
        /// plus a certificate.
        /// </summary>
        private void DisableButtons()
        {
            // Test-request mode turns off the select-all, PDF, R75 and submit buttons
            // unconditionally, whatever the certificate state.
            if (_info.TestRequest)
            {
                btnRunTest.Visibility = Visibility.Visible;
                
                bTilvaelgAlle.IsEnabled = false;
                bFravaelgAlle.IsEnabled = false;
                bCreatePdf.IsEnabled = false;
 
                btnHentR75.IsEnabled = false;
                btnIndberet.IsEnabled = false;

                if (_certificate == null)
                {
                    btnRunTest.IsEnabled = false;
                    eTest.Visibility = Visibility.Visible;
                    eTest.Content = Dk.Zentevia.Tax.RenmeLia.Properties.Resources.strAngivCVRSeCertifikat;
                }
                else
                {
                    btnRunTest.IsEnabled = true;
                    eTest.Visibility = Visibility.Hidden;
                }
            }
            else
            {
                btnRunTest.Visibility = Visibility.Hidden;
                bCreatePdf.IsEnabled = true;

                // The text is trimmed in place, so the stored number and the length check agree.
                // For example, " 12345678 " becomes "12345678", which has eight characters and
                // passes.
                txtCVRSE.Text = txtCVRSE.Text.Trim();
                // A six-character value such as "123456" fails this check, so both service buttons
                // are disabled and the hint about CVR/SE and certificate is shown.
                if (txtCVRSE.Text.Length < 7 || _certificate == null)
                {
                    btnHentR75.IsEnabled = false;
                    btnIndberet.IsEnabled = false;
                    eTest.Visibility = Visibility.Visible;
                    eTest.Content = Dk.Zentevia.Tax.RenmeLia.Properties.Resources.strAngivCVRSeCertifikat;
                }
                else
                {
                    btnHentR75.IsEnabled = true;
                    btnIndberet.IsEnabled = true;
                    // Outside production the eTest label stays visible with the test caption, even
                    // when everything is valid.
                    if (_info.Prod)
                    {
                        eTest.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        eTest.Visibility = Visibility.Visible;
                        eTest.Content = Dk.Zentevia.Tax.RenmeLia.Properties.Resources.messTestCaption;
                    }
                    
                }
            }
           
          
        }

        /// <summary>
        /// Returns null without a certificate. Otherwise it returns the friendly name, or the
        /// certificate's simple subject name when the friendly name is empty.
        /// </summary>
        private string CertName()
        {
            string certName = null;
            if (_certificate != null)
            {
                certName = _certificate.FriendlyName;
                if (String.IsNullOrEmpty(certName))
                {
                    certName = _certificate.GetNameInfo(X509NameType.SimpleName, false);
                }
            }
            return certName;
        }

        /// <summary>
        /// Saves placement, size and the SE text for the constructor to restore next time. The
        /// double values are truncated to whole pixels by the int casts.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            Dk.Zentevia.Tax.RenmeLia.Properties.Settings.Default.WindowLocation = new System.Drawing.Point
            {
                X = (int)Left,
                Y = (int)Top
            };

            Dk.Zentevia.Tax.RenmeLia.Properties.Settings.Default.WindowSize = new System.Drawing.Size((int)Width, (int)Height);
            Dk.Zentevia.Tax.RenmeLia.Properties.Settings.Default.CVRSE = txtCVRSE.Text;
            Dk.Zentevia.Tax.RenmeLia.Properties.Settings.Default.Save();
        }

        #region Indberetning

        /// <summary>
        /// Runs on a worker thread, so it must not touch controls. Every outcome that gets past the
        /// cast returns the same RenmeLiaParamObject as Result, with Error and ErrorMessage set.
        /// Exceptions become Error = true, so the completed handler reads Result rather than an
        /// exception.
        /// </summary>
        private void BackgroundWorkerOnDoWorkIndberet(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            Log.Debug("BackgroundWorkerOnDoWorkIndberet (btnIndberet_Click)");

            // A missing or wrong argument leaves Result null, and the completed handler then only
            // logs.
            var paramObject = doWorkEventArgs.Argument as RenmeLiaParamObject;
            if (paramObject == null) return;
            var skatClient = new RenmeLiaClient(paramObject.Certificate, paramObject.Prod);
 
     
            var skatKunde = new SkatKundeModel(paramObject.Cpr, paramObject.Year, paramObject.SkatteyderD );
            try
            {
                // The return form is built before the submit call. appStarted and _info are read
                // from this window's fields, not from the parameter object.
                skatClient.CreateSelvangivelse(paramObject.Senr, paramObject.Cpr, skatKunde, appStarted, _info.LogPath, _info.GetDateFormat());
                // Cleared before the call so a later failure message does not mix with an earlier
                // value.
                paramObject.ErrorMessage = "";
                skatClient.Indberet(paramObject);
                paramObject.Error = skatClient.Error;
                paramObject.ErrorMessage = skatClient.ResultMsg;
   
                // Pdf holds the path the client reports. The completed handler decides between the
                // PDF prompt and the plain message by checking whether this file exists.
                paramObject.Pdf = skatClient.Pdf;
                doWorkEventArgs.Result = paramObject;
            }
            catch (Exception ex)
            {
                var mess = "Programmet fejler ved oprettelse af rettelser til oplysningsskemaet." + ex.Message
                    + Environment.NewLine + Environment.NewLine;
                Log.Error(mess);
                paramObject.Error = true;
                paramObject.ErrorMessage = mess;
                doWorkEventArgs.Result = paramObject;
            }
        }
      
        #endregion

        #region Progressbar
        /// <summary>
        /// ShowDialog blocks the caller, but it runs a nested message loop, so the worker's
        /// completed handler still runs on the UI thread and can close this box. Only then does the
        /// caller's using block dispose the worker.
        /// </summary>
        private void ShowProgressBoks(string caption)
        {
            _progressBar = new ProgressBarWindow(caption) { Owner = this };
            _progressBar.ShowDialog();
        }

        private void CloseProgressBoks()
        {
            // The null check covers a completion that arrives before any progress box has been
            // created.
            _progressBar?.Close();
        }

        /// <summary>
        /// Runs on the UI thread. It closes the progress box first, then reports one of three
        /// outcomes: an error with the log folder path, a plain reply when no PDF file exists, or a
        /// Yes/No prompt to open the receipt PDF.
        /// </summary>
        private void BackgroundWorkerOnRunWorkerCompletedIndberet(object sender, RunWorkerCompletedEventArgs runWorkerCompletedEventArgs)
        {
            Log.Debug("BackgroundWorkerOnRunWorkerCompletedIndberet (btnIndberet_Click)");
            CloseProgressBoks();

            if (runWorkerCompletedEventArgs == null)
            {
                Log.Error("Indberet, intet resultat fra Skat. runWorkerCompletedEventArgs is null");
                return;
            }
            if (runWorkerCompletedEventArgs.Result == null)
            {
                Log.Error("Indberet, intet resultat fra Skat. runWorkerCompletedEventArgs.Result is null");
                return;
            }
            var result1 = runWorkerCompletedEventArgs.Result as RenmeLiaParamObject;
            if (result1 != null)
            {
                if (result1.Error)
                { 

                    // The log folder from settings is appended so the user can find the web
                    // service logs.
                    string logDir = "" + Environment.NewLine + Environment.NewLine + "Sti til logfiler: " + Dk.Zentevia.Tax.RenmeLia.Properties.Settings.Default.WebServiceLogDir;
                    MyMessageBox.Show(
                        result1.ErrorMessage
                        + Properties.Resources.strErrorProvIgenKontaktMI
                        + logDir
                        , Properties.Resources.strResponsFromWS,
                        MessageBoxButton.OK, MessageBoxImage.Hand);
                }
                else 
                {
                    // Success without a PDF file on disk is still shown, but only as the service's
                    // reply text.
                    var pdfDocExists = File.Exists(result1.Pdf);

                    if (!pdfDocExists)
                    {
                        MyMessageBox.Show(result1.ErrorMessage,
                            "Svar fra indberetningen",
                            MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                    else
                    {
                        if
                        (MyMessageBox.Show(string.Join(Environment.NewLine + Environment.NewLine, BuildMessage(result1)),
                            "Resultat fra Skat efter indberetning",
                            MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                        {
                            // Opens the PDF with the system's default handler for the file type.
                            Process.Start(result1.Pdf);
                        }
                    }
                }
            }
            else
            {
                // Reached when Result is not a RenmeLiaParamObject. The object is only logged and
                // nothing is shown to the user.
                if (runWorkerCompletedEventArgs.Result != null)
                    Log.Error("Indberet, Error: " + runWorkerCompletedEventArgs.Result?.ToString());
            }
        }

        /// <summary>
        /// Yields two or three message parts, which the caller joins with blank lines: the PDF
        /// path, the authorisation expiry in day/month/four-digit-year form when the service
        /// returned one, and the question whether to open the PDF.
        /// </summary>
        private static IEnumerable<string> BuildMessage(RenmeLiaParamObject renmeLiaParamObject)
        {
            yield return "PDF-fil med årsopgørelsen er nu dannet (" + renmeLiaParamObject.Pdf + ")";

            if (renmeLiaParamObject.IndberetterautorisationUdloebDato.HasValue)
            {
                yield return string.Format("( autorisation til indberetning udløber: {0:dd/MM/yyyy} )", renmeLiaParamObject.IndberetterautorisationUdloebDato);
            }

            yield return "Vis PDF-filen fra Skat?";
        }
        #endregion

        #region Hent
        /// <summary>
        /// Takes a snapshot of the current certificate, parameters, SE text and data for the
        /// worker. XmlUseFile is empty for a real submission and holds the chosen XML file in test
        /// mode.
        /// </summary>
        private RenmeLiaParamObject CreateRenmeLiaParam(string XmlUseFile)
        {
            var r = new RenmeLiaParamObject()
            {
                Certificate = _certificate,
                Prod = _info.Prod,
                Test = !_info.Prod,
                Year = _info.Aar,
                Cpr = Convert.ToString(_info.Cpr),
                Senr = txtCVRSE.Text,
                PdfPath = _info.PdfPath,
                XmlTestFile = XmlUseFile,
                SkatteyderD = _skatteyderData
            };

            return r;
        }

        /// <summary>
        /// Test-mode submission. It runs the same worker and completed handlers as
        /// btnIndberet_Click, but skips the data validation and warnings.
        /// </summary>
        private void btnRunTest_Click(object sender, RoutedEventArgs e)
        {
            string xmlFile = "";


            System.Windows.Forms.OpenFileDialog fileDialog = new System.Windows.Forms.OpenFileDialog();
            fileDialog.Filter = "XML Files (*.xml)|*.xml";
            fileDialog.FilterIndex = 1;
            fileDialog.InitialDirectory = _info.LogPath;
            fileDialog.Multiselect = false;
            // If the dialog is cancelled, xmlFile stays empty and the worker still runs with an
            // empty test file.
            if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                xmlFile = fileDialog.FileName;
            }

          

            var paramObject = CreateRenmeLiaParam(xmlFile);


            // RunWorkerAsync must be called before ShowProgressBoks, because the modal dialog does
            // not return until the completed handler closes it.
            using (var worker = new BackgroundWorker())
            {
                worker.DoWork += BackgroundWorkerOnDoWorkIndberet;
                worker.RunWorkerCompleted += BackgroundWorkerOnRunWorkerCompletedIndberet;
                worker.RunWorkerAsync(paramObject);
                ShowProgressBoks("Indberetter oplysningsskema ...");
            }

        }

        /// <summary>
        /// Validates the data before submitting. Warnings need a Yes from the user; validation
        /// errors always block submission and are shown after any warning prompt.
        /// </summary>
        private void btnIndberet_Click(object sender, RoutedEventArgs e)
        {
            string valideringFejl = _skatteyderData.Valider();
            string validerInfo = _skatteyderData.Warning();
            bool useIndberet = true;

            if (validerInfo != string.Empty)
            {
                // Example: there are warnings, the user answers Yes, and there are also errors.
                // Nothing is sent, and the error box below is still shown.
                useIndberet = MyMessageBox.Show(validerInfo, "Obs.", MessageBoxButton.YesNo)
                    == MessageBoxResult.Yes;
            }

            if (valideringFejl == string.Empty && useIndberet)
            {
                var paramObject = CreateRenmeLiaParam("");

                using (var worker = new BackgroundWorker())
                {
                    worker.DoWork += BackgroundWorkerOnDoWorkIndberet;
                    worker.RunWorkerCompleted += BackgroundWorkerOnRunWorkerCompletedIndberet;
                    worker.RunWorkerAsync(paramObject);
                    ShowProgressBoks("Indberetter oplysningsskema ...");
                }
            }

            if (valideringFejl != string.Empty)
            {
                Log.Error(valideringFejl);
                MyMessageBox.Show(valideringFejl, "Ingen indberetning grundet datafejl", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Empty ErrorMessage means success. The field list is then refreshed for the current form,
        /// the CPR and name labels take any values the fetch filled in, and the default report
        /// flags are set.
        /// </summary>
        private void BackgroundWorkerOnRunWorkerCompletedHentR75(object sender, RunWorkerCompletedEventArgs runWorkerCompletedEventArgs)
        {
            Log.Debug("BackgroundWorkerOnRunWorkerCompletedHentR75 (HentR75)");

            if (runWorkerCompletedEventArgs != null && runWorkerCompletedEventArgs.Result is R75ParamObject)
            {
                R75ParamObject result = runWorkerCompletedEventArgs.Result as R75ParamObject;

                if(result.ErrorMessage != "")
                {
                    string message = "Der opstod en fejl ved hentning af R75 oplysninger. Nedenstående fejlbesked er sendt fra SKAT." 
                        + Environment.NewLine 
                        + Environment.NewLine
                        + result.ErrorMessage 
                        + Environment.NewLine 
                        + Environment.NewLine 
                        + Properties.Resources.strKontaktMI;

                    MyMessageBox.Show(message, "Fejl ved hentning af R75 oplysninger", MessageBoxButton.OK, MessageBoxImage.Hand);
                    Log.Error("BackgroundWorkerOnRunWorkerCompletedHentR75, paramR75ParamObject.ErrorMessage: " + result.ErrorMessage + " " + Properties.Resources.strKontaktMI);

                }
                else
                {
                    // Refreshes the list for the caption in _selectedTreeView, so fetched values
                    // appear without a new selection.
                    FilterFelter(_selectedTreeView);
                    
                    if (_skatteyderData.CPR != null)
                    {
                        lblCPR.Content = _skatteyderData.CPR;
                    }
                    if (_skatteyderData.Navn != null)
                    {
                        lblNavn.Content = _skatteyderData.Navn;
                    }
                    Log.Info("BackgroundWorkerOnRunWorkerCompletedHentR75, done");
                    // Called after the labels are updated and only on success.
                    _skatteyderData.SetDefaultIndberet(); 
                }
                // The progress box is closed on both the success and the error paths, after the
                // message box has been dismissed.
                _progressBar.Close();
            }
            else
                Log.Error("HentR75, Error: " + runWorkerCompletedEventArgs.Result.ToString());
        }

        /// <summary>
        /// Runs on the worker thread. It logs each parameter, calls the R75 client and stores the
        /// returned message as ErrorMessage, where an empty string counts as success in the
        /// completed handler.
        /// </summary>
        private void BackgroundWorkerOnDoWorkHentR75(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            Log.Debug("BackgroundWorkerOnDoWorkHentR75 (HentR75)");

            var paramObject = doWorkEventArgs.Argument as R75ParamObject;
            // Tabs and line breaks are removed from the certificate's string form so the log entry
            // stays on one line.
            Log.Info("paramR75ParamObject.Certificate: " + Regex.Replace(Convert.ToString(paramObject.Certificate), @"\t|\n|\r", ""));
            
            Log.Info("paramR75ParamObject.Prod: " + paramObject.Prod.ToString());
            Log.Info("paramR75ParamObject.Year: " + paramObject.Year.ToString());
            Log.Info("paramR75ParamObject.Senr: " + paramObject.Senr);
            Log.Info("paramR75ParamObject.SenrInCall: " + paramObject.SenrInCall.ToString());
            Log.Info("paramR75ParamObject.Cpr: " + paramObject.Cpr);
            Log.Info("paramR75ParamObject.SkatteyderD: " + paramObject.SkatteyderD?.ToString());

            var skatClient = new R75Client(paramObject.Certificate, paramObject.Prod);
            var resultMess = skatClient.HentR75(paramObject.Year, paramObject.Senr, paramObject.SenrInCall, paramObject.Cpr, paramObject.SkatteyderD, appStarted, _info.LogPath);

			paramObject.ErrorMessage = resultMess;
            Log.Info("paramR75ParamObject.ErrorMessage: " + resultMess);
            doWorkEventArgs.Result = paramObject;
        }

        /// <summary>
        /// Builds the R75 parameters from the current state and runs the fetch on a worker,
        /// blocking in the modal progress box until the completed handler closes it.
        /// </summary>
        private void HentR75()
        {
            var paramObject = new R75ParamObject();
            paramObject.Certificate = _certificate;
            paramObject.Prod = _info.Prod;
            paramObject.Test = !_info.Prod;
            paramObject.Year = _info.Aar;
            paramObject.Cpr = Convert.ToString(_info.Cpr);
            paramObject.Senr = txtCVRSE.Text;
            // SenrInCall comes from the program parameters and is passed to the client along with
            // the typed SE number.
            paramObject.SenrInCall = _info.SeNrInCall;
            paramObject.SkatteyderD = _skatteyderData;

            using (var worker = new BackgroundWorker())
            {
                worker.DoWork += BackgroundWorkerOnDoWorkHentR75;
                worker.RunWorkerCompleted += BackgroundWorkerOnRunWorkerCompletedHentR75;
                worker.RunWorkerAsync(paramObject);
                ShowProgressBoks("Henter R75 oplysninger ...");
            }
        }

        /// <summary>
        /// With timer set to true, this returns at once when Prod is false. Otherwise it shows a
        /// wait cursor for the whole blocking fetch and restores the earlier cursor in finally.
        /// </summary>
        private void LocalHentR75(bool timer)
        {
            if (timer && !_info.Prod)
                return;

            Cursor cursor = Cursor;
            Cursor = System.Windows.Input.Cursors.Wait;
			try
			{
                // Only an empty SE text is refused here. The seven-character rule from
                // DisableButtons is not applied.
                if (txtCVRSE.Text == "" || _certificate == null)
                    MyMessageBox.Show(Dk.Zentevia.Tax.RenmeLia.Properties.Resources.strAngivCVRSeCertifikat);
                else
                    HentR75();
            }
            catch (Exception e)
            {
                // Exceptions thrown before or around the worker start are logged and shown with
                // their stack trace. Worker-thread exceptions do not reach this catch.
                Log.Error("EXCEPTION (LocalHentR75): " + e.Message + " " + e.StackTrace.ToString());
                MyMessageBox.Show("EXCEPTION (LocalHentR75): " + e.Message + " " + e.StackTrace.ToString());
            }
            finally
            {
                Cursor = cursor;
            }
        }
        
        /// <summary>
        /// FilterFelter runs after LocalHentR75 returns, which is after the modal progress box has
        /// closed. The list for the current form is therefore rebuilt once more after the fetch.
        /// </summary>
        private void btnHentR75_Click(object sender, RoutedEventArgs e)
        {
            LocalHentR75(false);
            FilterFelter(_selectedTreeView);
        }
        #endregion Hent

        /// <summary>
        /// The clicked TextBlock's text is used directly as the form caption. It must match a Skema
        /// name attribute in the temporary layout.
        /// </summary>
        private void SkemaClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            var textBlock = sender as TextBlock;
            if (textBlock != null)
            {
                var caption = textBlock.Text;
                FilterFelter(caption);
            }
        }

        /// <summary>
        /// A null field, meaning no model field matched the layout Id, is skipped, as are fields
        /// with Show false. In OnlyRenmeLiaData mode a field must also be in the web service.
        /// </summary>
        private void FilterFelterAddTebleFelt(List<Felt> tabelFelter, Felt nytFelt)
        {
            if (nytFelt != null && nytFelt.Show)
            {
                if (_skatteyderData.Visibility == ShowVisibility.All)
                    tabelFelter.Add(nytFelt);
                else if (_skatteyderData.Visibility == ShowVisibility.OnlyRenmeLiaData && nytFelt.InRenmeLiaWebservice)
                    tabelFelter.Add(nytFelt);
            }
        }

        /// <summary>
        /// Walks the layout elements in order. It maps each Id to a field number with the supplied
        /// resolver, takes the first field of the business form with that number, and passes it
        /// through the visibility filter. The list order therefore follows the layout, not the
        /// model.
        /// </summary>
        private void UpdateTableFields(string header, IEnumerable<XElement> skemaFelter,
                                        Func<string, string> FeltFromId, List<Felt> tabelFelter)
        {
            // The business form for the caption must exist. Its field list is searched once for
            // each layout element.
            List<Felt> allFelter = _skatteyderData.FindVirksomhedByHeader(header).Felter;

            foreach (XElement skemaFelt in skemaFelter)
            {
                var feltNr = FeltFromId(skemaFelt.Element("Id").Value);
                Felt felt1 = allFelter.FirstOrDefault(felt => felt.FeltNummer == feltNr);
                FilterFelterAddTebleFelt(tabelFelter, felt1);
            }
        }

        /// <summary>
        /// Rebuilds the field list for one form caption. It reloads the temporary layout file,
        /// finds the single Skema element named by the caption, and collects the matching visible
        /// model fields. It then sets column visibility and button states by form kind.
        /// </summary>
        private void FilterFelter(string header)
        {
            bool indberetVisible = true;
            bool viewFeltRubrik = true;
            var tabelFelter = new List<Felt>();

            // The layout file is read on every call. SingleOrDefault throws if two Skema elements
            // carry the same name attribute.
            XElement velement =
              XDocument.Load(_info.TempLayoutFile).Descendants("Skema").
                    SingleOrDefault(e => e.Attribute(Const.XmlAttributName).Value == header);



            // Business forms: fields are matched through ResolveVirkFeltFromId, and the report and
            // Konteret/TidligereSelvangivet controls are turned off. Felt and Rubrik stay visible.
            if (ModelFunc.CaptionIsVirk(header))
            {
                UpdateTableFields(header, velement.Elements(), ModelFunc.ResolveVirkFeltFromId, tabelFelter);
                indberetVisible = false;
            }
            else if (ModelFunc.CaptionIsEjd(header))
            {
                var ejendom = _skatteyderData.FindEjendomByHeader(header);
                foreach (XElement skemaFelt in velement.Elements())
                {
                    var feltNr = ModelFunc.ResolveVirkFeltFromId(skemaFelt.Element("Id").Value);
                    Felt felt1 = ejendom.Felter.FirstOrDefault(felt => felt.FeltNummer == feltNr);
                    FilterFelterAddTebleFelt(tabelFelter, felt1);
                }
                indberetVisible = false;
            }
            else if (ModelFunc.CaptionIsServicefradrag(header))
            {
                var serviceFradrag = _skatteyderData.FindServicefradragByHeader(header);
                foreach (XElement skemaFelt in velement.Elements())
                {
                    var feltNr = ModelFunc.ResolveVirkFeltFromId(skemaFelt.Element("Id").Value);
                    Felt felt1 = serviceFradrag.Felter.FirstOrDefault(felt => felt.FeltNummer == feltNr);
                    FilterFelterAddTebleFelt(tabelFelter, felt1);
                }
                indberetVisible = false;
                viewFeltRubrik = false;
            }
            else if (ModelFunc.CaptionIsRenteudgift(header))
            {
                var renteUdgift = _skatteyderData.FindRenteudgiftByHeader(header);
                foreach (XElement skemaFelt in velement.Elements())
                {
                    var feltNr = ModelFunc.ResolveLastIdFromId(skemaFelt.Element("Id").Value);
                    Felt felt1 = renteUdgift.Felter.FirstOrDefault(felt => felt.FeltNummer == feltNr);
                    FilterFelterAddTebleFelt(tabelFelter, felt1);
                }
                indberetVisible = false;
                viewFeltRubrik = false;
            }
            else if (ModelFunc.CaptionIsUnderholdsbidrag(header))
            {
                var underholdsbidrag = _skatteyderData.FindUnderholdsbidragByHeader(header);
                foreach (XElement skemaFelt in velement.Elements())
                {
                    var feltNr = ModelFunc.ResolveLastIdFromId(skemaFelt.Element("Id").Value);
                    Felt felt1 = underholdsbidrag.Felter.FirstOrDefault(felt => felt.FeltNummer == feltNr);
                    FilterFelterAddTebleFelt(tabelFelter, felt1);
                }
                indberetVisible = false;
                viewFeltRubrik = false;
            }
            else if (ModelFunc.CaptionIsUdenlandskIndkomstFradrag(header))
            {
                var udenlFradrag = _skatteyderData.FindUdenlandskIndkomstFradragByHeader(header);
                foreach (XElement skemaFelt in velement.Elements())
                {
                    var feltNr = ModelFunc.ResolveLastIdFromId(skemaFelt.Element("Id").Value);
                    Felt felt1 = udenlFradrag.Felter.FirstOrDefault(felt => felt.FeltNummer == feltNr);
                    FilterFelterAddTebleFelt(tabelFelter, felt1);
                }
                indberetVisible = false;
                viewFeltRubrik = false;
            }
            else if (ModelFunc.CaptionIsUdenlandskVirksomhed(header))
            {
                var udenlVirksomhed = _skatteyderData.FindUdenlandskVirksomhedByHeader(header);
                foreach (XElement skemaFelt in velement.Elements())
                {
                    var feltNr = ModelFunc.ResolveLastIdFromId(skemaFelt.Element("Id").Value);
                    Felt felt1 = udenlVirksomhed.Felter.FirstOrDefault(felt => felt.FeltNummer == feltNr);
                    FilterFelterAddTebleFelt(tabelFelter, felt1);
                }
                indberetVisible = false;
                viewFeltRubrik = false;
            }
            else
            {
                // Main return form: the layout Id is compared directly with FeltNummer, and a
                // missing Skema element gives an empty list.
                if (velement != null)
                {
                    foreach (XElement skemaFelt in velement.Elements())
                    {
                        Felt[] felter = _skatteyderData.Selvangivelse.Felter.Where(felt => felt.FeltNummer == skemaFelt.Element("Id").Value).ToArray();
                        // Two model fields with the same number are treated as a data error and
                        // throw InvalidOperationException naming the number.
                        if (felter.Count() > 1)
                        {
                            throw new InvalidOperationException(felter[0].FeltNummer + "  - items.Count()>1");
                        }
                        if (felter.Any())
                        {
                            FilterFelterAddTebleFelt(tabelFelter, felter[0]);
                        }
                    }
                }
            }
          



            // Example: a property form gives indberetVisible false and viewFeltRubrik true.
            // ShowHideColums(true, true) then hides Konteret and TidligereSelvangivet, shows Felt
            // and Rubrik, and enables the select-all buttons.
            if (!indberetVisible)
            {
                ShowHideColums(viewFeltRubrik, true);
                cbKonteret.IsEnabled = false;
                cbTidligereSelvangivet.IsEnabled = false;
                bTilvaelgAlle.IsEnabled = true;
                bFravaelgAlle.IsEnabled = true;
            }
            else
            {
                ShowHideColums(viewFeltRubrik, false);
                cbKonteret.IsEnabled = true;
                cbTidligereSelvangivet.IsEnabled = true;
                bTilvaelgAlle.IsEnabled = false;
                bFravaelgAlle.IsEnabled = false;
            }


            // Clearing the source first makes the ListView drop its old rows before it binds the
            // new list.
            listViewFelter.ItemsSource = null;
            listViewFelter.ItemsSource = tabelFelter;
        }

        /// <summary>
        /// Column 4 is always collapsed. With hide false, the Konteret and TidligereSelvangivet
        /// columns are shown only when their settings allow it. Felt and Rubrik are shown when
        /// viewFeltRubrik is true or when not in production.
        /// </summary>
        private void ShowHideColums(bool viewFeltRubrik, bool hide = false)
        {
            GridView.Columns[4].Header = "";
            GridView.Columns[4].Width = 0;
            // Column indexes and widths for Konteret and TidligereSelvangivet come from ApFun.
            // Those for Felt and Rubrik come from resource strings parsed as 16-bit integers.
            int x = ApFun.GetColumnKonteret();

            // Header and width together control visibility: a zero width with an empty header
            // collapses a column.
            if (!(hide) && Properties.Settings.Default.ShowKonteret)
            {
                GridView.Columns[x].Header = Properties.Resources.columnKonteretHeader;
                GridView.Columns[x].Width = ApFun.GetColumnKonteretWidth();
            }
            else
            {
                GridView.Columns[x].Header = "";
                GridView.Columns[x].Width = 0;
            }
            x = ApFun.GetColumnTidligereSelvangivet();

            if (!(hide) && Properties.Settings.Default.ShowTidligereSelvangivet )
            {
                GridView.Columns[x].Header = Properties.Resources.columnTidligereSelvangivetHeader;
                GridView.Columns[x].Width = ApFun.GetColumnTidligereSelvangivetWidth();
            }
            else
            {
                GridView.Columns[x].Header = "";
                GridView.Columns[x].Width = 0;
            }

            int iFelt =  Convert.ToInt16(Properties.Resources.columnFelt);
            int iRubrik = Convert.ToInt16(Properties.Resources.columnRubrik);
            // Outside production, Felt and Rubrik are always shown, even for forms that turn them
            // off.
            if (viewFeltRubrik || !_info.Prod)
            {
                GridView.Columns[iFelt].Header = Properties.Resources.strFelt;
                GridView.Columns[iFelt].Width = Convert.ToInt16(Properties.Resources.columnFeltWidth);

                GridView.Columns[iRubrik].Header = Properties.Resources.strRubrik;
                GridView.Columns[iRubrik].Width = Convert.ToInt16(Properties.Resources.columnRubrikWidth);

            }
            else
            {
                GridView.Columns[iFelt].Header = "";
                GridView.Columns[iFelt].Width = 0;

                GridView.Columns[iRubrik].Header = "";
                GridView.Columns[iRubrik].Width = 0;
            }

        }

        /// <summary>
        /// Shows Felt and Rubrik and applies the Konteret and TidligereSelvangivet settings, the
        /// same state as a main return form.
        /// </summary>
        private void btnHide_Click(object sender, RoutedEventArgs e)
        {
            ShowHideColums(true, false);
        }

        /// <summary>
        /// Maps a tree selection to a form caption and refreshes the list. The cast throws if the
        /// tree holds items that are not SkemaViewModel.
        /// </summary>
        private void TreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            SkemaViewModel selectedSkema = (SkemaViewModel)e.NewValue;
            if (selectedSkema == null)
                return;
            _selectedTreeView = selectedSkema.Name;

            // Group nodes have no fields of their own. The return node maps to the locked-fields
            // form, and each group node maps to the first form of that group from the temporary
            // layout.
            if (_selectedTreeView == Dk.Zentevia.Tax.RenmeLia.Properties.Resources.strSelvangivelse)
                _selectedTreeView = Dk.Zentevia.Tax.RenmeLia.Properties.Resources.strFeltlaastefelter;
            else if (_selectedTreeView == Dk.Zentevia.Tax.RenmeLia.Properties.Resources.strTreeViewEjendomme)
                _selectedTreeView = _tempLayout.FirstEjendom;
            else if (_selectedTreeView == Dk.Zentevia.Tax.RenmeLia.Properties.Resources.strTeeViewVirksomheder)
                _selectedTreeView = _tempLayout.FirstVirk;
            else if (_selectedTreeView == Dk.Zentevia.Tax.RenmeLia.Properties.Resources.strTreeViewServicefradrag)
                _selectedTreeView = _tempLayout.FirstServicefradrag;
            else if (_selectedTreeView == Dk.Zentevia.Tax.RenmeLia.Properties.Resources.strTreeViewRenteudgifter)
                _selectedTreeView = _tempLayout.FirstRenteudgift;
            else if (_selectedTreeView == Dk.Zentevia.Tax.RenmeLia.Properties.Resources.strTreeViewUnderholdsbidrag)
                _selectedTreeView = _tempLayout.FirstUnderholdsbidrag;
            else if (_selectedTreeView == Dk.Zentevia.Tax.RenmeLia.Properties.Resources.strTreeViewUdlIndkFra)
                _selectedTreeView = _tempLayout.FirstUdlIndk;

            FilterFelter(_selectedTreeView);
        }

        /// <summary>
        /// Highlights rows whose Konteret and Rettet amounts are both present and differ, and makes
        /// rows marked for reporting bold.
        /// </summary>
        private void dataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            if (e.Row.Item is BeloebFelt)
            {
                var beloebFelt = (BeloebFelt)e.Row.Item;
                if (beloebFelt.Konteret != null && beloebFelt.Rettet != null && beloebFelt.Konteret != beloebFelt.Rettet)
                {
                    e.Row.Background = new SolidColorBrush(System.Windows.SystemColors.ActiveCaptionColor);
                }
                if (beloebFelt.Indberet)
                {
                    e.Row.FontWeight = FontWeights.UltraBold;
                }

            }
        }

        /// <summary>
        /// Marks every field of the current sub-form for reporting. The caption's number minus one
        /// gives the zero-based index; for example, a caption resolving to 2 selects index 1.
        /// </summary>
        private void bTilvaelgAlle_Click(object sender, RoutedEventArgs e)
        {
            int idx = ModelFunc.ResolveIdFromCaption(_selectedTreeView) - 1;
            // The substring checks run in order and the first match wins. Captions matching none
            // of the five substrings change nothing.
            if (_selectedTreeView.Contains("Ejendom"))
                _skatteyderData.FindEjendomByIdx(idx).SetIndberet(true);
            else if (_selectedTreeView.Contains("Virksomhed"))
                _skatteyderData.FindVirksomhedByIdx(idx).SetIndberet(true);
            else if (_selectedTreeView.Contains("Servicefradrag"))
                _skatteyderData.FindServicefradragByIdx(idx).SetIndberet(true);
            else if (_selectedTreeView.Contains("Renteudgift"))
                _skatteyderData.FindRenteudgiftByIdx(idx).SetIndberet(true);
            else if (_selectedTreeView.Contains("Bidrag"))
                _skatteyderData.FindUnderholdsbidragByIdx(idx).SetIndberet(true);

        }

        /// <summary>
        /// Mirror of bTilvaelgAlle_Click that clears the report flag on every field of the current
        /// sub-form.
        /// </summary>
        private void bFravaelgAlle_Click(object sender, RoutedEventArgs e)
        {
            int idx = ModelFunc.ResolveIdFromCaption(_selectedTreeView) - 1;
            if (_selectedTreeView.Contains("Ejendom"))
                _skatteyderData.FindEjendomByIdx(idx).SetIndberet(false);
            else if (_selectedTreeView.Contains("Virksomhed"))
                _skatteyderData.FindVirksomhedByIdx(idx).SetIndberet(false);
            else if (_selectedTreeView.Contains("Servicefradrag"))
                _skatteyderData.FindServicefradragByIdx(idx).SetIndberet(false);
            else if (_selectedTreeView.Contains("Renteudgift"))
                _skatteyderData.FindRenteudgiftByIdx(idx).SetIndberet(false);
            else if (_selectedTreeView.Contains("Bidrag"))
                _skatteyderData.FindUnderholdsbidragByIdx(idx).SetIndberet(false);
        }

        /// <summary>
        /// Probes the online help by opening a stream; only if that succeeds is the address opened
        /// in the default handler. Any failure falls back to Doc\RenmeLia.pdf under the program
        /// directory, and does nothing if that file is absent.
        /// </summary>
        private void btnHelp_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                Log.Info("Forsøger at åbne internet forbindetse til hjælpen: http://software.example/nova/dokumentation/RenmeLiaNoter.pdf");
                // Both the client and the probe stream are disposed once the address has been
                // handed to the default handler.
                using (WebClient client = new WebClient())
                {
                    using (client.OpenRead("http://software.example/nova/dokumentation/RenmeLiaNoter.pdf"))
                    {
                        System.Diagnostics.Process.Start("http://software.example/nova/dokumentation/RenmeLiaNoter.pdf");
                    }
                }
            }
            catch
            {
                Log.Info("Forsøger at åbne internet forbindetse til PDF hjælpen");
                string pdfHjaelp = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Doc\\RenmeLia.pdf");
                Log.Info("Forsøger at åbne hjælpe pdf: " + pdfHjaelp);
                if (File.Exists(pdfHjaelp))
                {
                    Process.Start(pdfHjaelp);
                }
            }
            

        }

        /// <summary>
        /// Only the digits 0–9 (main row or numpad) and Backspace reach the SE text box. Tab is let
        /// through so focus can move; every other key, including Delete and the arrow keys, is
        /// swallowed.
        /// </summary>
        private void txtCVRSE_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            _nonNumberEntered = false;
            if ((e.Key < Key.D0 || e.Key > Key.D9) && (e.Key < Key.NumPad0 || e.Key > Key.NumPad9)
                && e.Key != Key.Back)
            {
                _nonNumberEntered = true;
            }
            // Tab is not a digit, so it is first flagged and then cleared here. Marking it handled
            // would stop it from moving focus.
            if (_nonNumberEntered && e.Key == Key.Tab)
                _nonNumberEntered = false;

            if (_nonNumberEntered)
                e.Handled = true;
        }

        /// <summary>
        /// Re-evaluates the button states after each accepted key, so the service buttons turn on
        /// once the trimmed text reaches seven characters.
        /// </summary>
        private void txtCVRSE_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (!_nonNumberEntered)
            {
                DisableButtons();
            }
        }

        private void btnPdf_Click(object sender, RoutedEventArgs e)
        {
            // The PDF is built from the temporary layout and the current data. The zero-amount
            // checkbox's value is passed on, and the nullable value is read directly.
            var pdf = new Pdf() {Info = _info};
            pdf.CreatePdf(_info.TempLayoutFile, _skatteyderData.Root, _skatteyderData, cbNulBeloeb.IsChecked.Value);
        }

        private void cbKonteret_Checked(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Switches the shared data to showing only fields present in the web service, and
        /// refreshes the tree. The field list keeps its current rows until FilterFelter runs again.
        /// </summary>
        private void rbRenmelia_Click(object sender, RoutedEventArgs e)
        {
            _skatteyderData.Visibility = ShowVisibility.OnlyRenmeLiaData;
            tvTreeView.Items.Refresh();
        }

        /// <summary>
        /// Switches back to showing all fields. As with the other radio button, the field list
        /// updates only on the next FilterFelter call.
        /// </summary>
        private void rbAlle_Click(object sender, RoutedEventArgs e)
        {
            _skatteyderData.Visibility = ShowVisibility.All;
            tvTreeView.Items.Refresh();
        }
    }
}
        #endregion
