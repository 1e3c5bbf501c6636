/*
 * Loads a taxpayer's data from files named in the program parameters and shows its forms as a
 * tree, with the fields of the chosen form in a list. It also calls two remote services, a fetch
 * (HentR75) and a submission (Indberet), each on a BackgroundWorker. The constructor restores
 * window geometry, looks up a certificate, parses the layout and data files into the tree root and
 * _skatteyderData, then binds the tree. Picking a tree node or a form caption runs FilterFelter,
 * which rereads the temporary layout file and fills the list from the matching part of
 * _skatteyderData. DisableButtons enables both service buttons only when the CVR/SE text and a
 * certificate are present, and Window_Closed saves the geometry and that text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Xml.Linq;
using dk.rallara.renmelia.Client;
using log4net;
using dk.rallara.renmelia.Model;
using dk.rallara.renmelia.Model.Felter;
using dk.rallara.renmelia.Model.Skemaer;
using dk.rallara.renmelia.Properties;
using Brush = System.Windows.Media.Brush;

namespace dk.rallara.renmelia
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Progress dialog for the running background call, closed by the completion handlers.
        /// RunWorkerCompleted is posted to the UI thread and cannot run until ShowDialog starts
        /// pumping messages, so this field is always assigned before a handler reads it.
        /// </summary>
        private ProgressBarWindow _progressBar;
        /// <summary>
        /// Certificate passed to both service clients. While it is null, DisableButtons keeps both
        /// service buttons disabled.
        /// </summary>
        private X509Certificate2 _certificate;


        private static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private SkatteyderData _skatteyderData;
        /// <summary>
        /// Time the window was built, passed to both clients together with the log path.
        /// </summary>
        private DateTime appStarted;
        /// <summary>
        /// Set only when the start parameters are invalid. It stops the rest of the constructor
        /// from running after Shutdown has been requested.
        /// </summary>
        private bool _error;
        private ProgramParams _info;
        /// <summary>
        /// Tree root that DataParser fills. The constructor selects its first child and makes it
        /// the DataContext.
        /// </summary>
        private readonly SkemaViewModel root = new SkemaViewModel(new SkemaNavn(("New")));

        /// <summary>
        /// Caption of the form shown in the list. FilterFelter and the select/deselect-all buttons
        /// use it, and TreeView_SelectedItemChanged replaces group captions with the caption of the
        /// group's first form.
        /// </summary>
        private string _selectedTreeView = Properties.Resources.strPersonligIndkomst;

        /// <summary>
        /// Writes the temporary layout file that FilterFelter loads, and supplies the first caption
        /// of each group for tree selection.
        /// </summary>
        private TempLayout _tempLayout;
        /// <summary>
        /// One-shot timer, wired up only outside production. Its handler stops it after the first
        /// tick.
        /// </summary>
        private readonly DispatcherTimer dispatcherTimer = new DispatcherTimer();

        /// <summary>
        /// Written by txtCVRSE_KeyDown and read by txtCVRSE_KeyUp, so a rejected key does not
        /// re-evaluate the buttons.
        /// </summary>
        bool _nonNumberEntered = false;

        public MainWindow()
        {

            InitializeComponent();

            // Restores the values that Window_Closed saved on the previous run.
            Top = Settings.Default.WindowLocation.Y;
            Left = Settings.Default.WindowLocation.X;
            Width = Settings.Default.WindowSize.Width;
            Height = Settings.Default.WindowSize.Height;

            // Shutdown only queues the exit and the constructor keeps running. _error is what
            // skips the remaining setup.
            if (App.ParamsInvalid)
            {
                _error = true;

                const string s1 = "Programmet kan ikke starte pga. parameterfejl.";
                Log.Error(s1);
                MyMessageBox.Show(s1 + Environment.NewLine + Properties.Resources.strKontaktMI, "E-indberetning til SKAT", MessageBoxButton.OK, MessageBoxImage.Error);
                Application.Current.Shutdown();
            }

            if (_error == false)
            {
                _info = new ProgramParams();
                _info.SetValues();
                Log.Info("---------------------------------------------");
                Log.Info(AppDomain.CurrentDomain.BaseDirectory + "RenmeLia.exe MainWindow STARTED");
                Log.Info("Version: " + Assembly.GetExecutingAssembly().GetName().Version);
                ShowHideColums(true);

                appStarted = DateTime.Now;
                _tempLayout = new TempLayout(_info);
                Log.Info("_tempLayout created");
                try
                {
                    // A data handler of any other type leaves FromApp at its stored value.
                    if (_info.XmlDataHandler is ClassicXmlDataHandler)
                    {
                        Settings.Default.FromApp = "SkatClassic";
                    }
                    else if (_info.XmlDataHandler is NovaXmlDataHandler)
                    {
                        Settings.Default.FromApp = "SkatNova";
                    }
                    // An SE number given in the parameters wins. When it is empty, the last text
                    // saved at close is used instead.
                    if (_info.SeNr == string.Empty)
                    {
                        txtCVRSE.Text = Settings.Default.CVRSE;
                    }
                    else
                    {
                        txtCVRSE.Text = _info.SeNr;
                    }

                    Log.Info("Try FindCertificate, prod: " + _info.Prod);
                    // A failing lookup is treated like a missing certificate: the label stays
                    // unchanged and DisableButtons keeps the service buttons off.
                    try
                    {
                        _certificate = new CertificateHandler().FindCertificate(_info.Prod);
                    }
                    catch (Exception)
                    {
                        _certificate = null;
                    }

                    if (_certificate != null)
                    {
                        lblCert.Content = CertName();
                        Log.Info("Certifikar fundet: " + lblCert.Content);
                    }

                    // Called after the certificate and the CVR/SE text are set, so the buttons'
                    // starting state matches both.
                    DisableButtons();
                    lblCPR.Content = _info.Cpr;
                    gbSkatteyder.Header = gbSkatteyder.Header + " (Person " + _info.Person + ")";

                    _skatteyderData = new SkatteyderData();
                    Log.Info("Forsøger ParseData (fra MainWindow)");
                    // ParseData needs _tempLayout and _skatteyderData to exist already. It fills
                    // root and _skatteyderData and returns false when a required file is missing.
                    var success = ParseData();

                    if (success)
                    {
                        Log.Info("ParseData: OK");

                        #region databinding treeview

                        var s = root;
                        // The timer runs only outside production and fires one second after start.
                        if (!_info.Prod)
                        {
                            dispatcherTimer.Tick += dispatcherTimer_R75;
                            dispatcherTimer.Interval = new TimeSpan(0, 0, 1);
                            dispatcherTimer.Start();
                        }

                        // Assumes the parser added at least one child to root.
                        s.Children[0].IsSelected = true;
                        DataContext = s;
                        #endregion
                    }
                    else
                    {
                        Log.Error("ParseData: NOT OK");
                        const string s1 = "Programmet afsluttes pga. manglende programfil.";
                        Log.Error(s1);
                        MyMessageBox.Show(s1 + Environment.NewLine + Properties.Resources.strKontaktMI, "E-indberetning til SKAT", MessageBoxButton.OK, MessageBoxImage.Error);

                        // A failed parse has already logged and shown the missing file, and this
                        // message then ends the window.
                        Close();
                    }
                }

                catch (Exception exception)
                {
                    // Any exception during setup is logged with its full text, shown, and ends the
                    // application.
                    Log.Error("EXCEPTION: " + exception.Message + Environment.NewLine + exception.ToString());
                    MyMessageBox.Show("EXCEPTION: " + exception.Message);
                    Application.Current.Shutdown();
                }
            }
        }

        private void dispatcherTimer_R75(object sender, EventArgs e)
        {
            // Runs once per timer start, because Stop follows the call.
            LocalHentR75(true);
            dispatcherTimer.Stop();
        }

        private void ShowInputError(string text)
        {
            MyMessageBox.Show(text);
        }

        /// <summary>
        /// Returns File.Exists for the path. For a missing file it also logs and shows a message
        /// box when showMes is true.
        /// </summary>
        private bool CheckFileEksist(string filename, bool showMes)
        {
            var returnValue = File.Exists(filename);
            if (returnValue == false)
            {
                if (showMes)
                {
                    var strMes = "Følgende fil blev ikke fundet: " + filename;
                    Log.Error(strMes);
                    MyMessageBox.Show(strMes, "Manglende programfil", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            return returnValue;
        }

        private bool ParseData()
        {
            Log.Debug("ParseData (MainWindow)");
            // The && short-circuits: when the layout file is missing, the data file is not checked
            // and only one message appears.
            var success = CheckFileEksist(_info.LayoutFile, true) && CheckFileEksist(_info.XmlDataFile, true);
            if (success)
            {
                // The temporary layout file is written before parsing, and FilterFelter later
                // loads it from _info.TempLayoutFile on every call.
                _tempLayout.CreateTempLayoutFile();
                var dataParser = new DataParser(_info, root);
                var returnValue = dataParser.ParseFrom();

                string version = "version: " + Assembly.GetExecutingAssembly().GetName().Version;

                // A non-empty result from ParseFrom goes into the title together with the data
                // file's name. An empty result adds only the version.
                if (returnValue != "")
                {
                    Title = Title + " (" + returnValue + " med kundefilen '" + Path.GetFileNameWithoutExtension(_info.XmlDataFile) + "', " + version + ")";
                }
                else
                {
                    Title = Title + " (" + version + ")";
                }

                Mess.DebugShow("Datafil: " + _info.XmlDataFile);

                // Fills the window's _skatteyderData, the same instance later handed to both
                // service calls.
                dataParser.Parse(_skatteyderData, _info);
            }
            else
            {
                Log.Error("ParseData, files NOT OK");
            }
            return success;
        }

        /// <summary>
        /// Only ConfigurationErrorsException is caught here. If SelectCertificate throws it, the
        /// previous certificate stays. A null result clears _certificate, and DisableButtons then
        /// turns both service buttons off.
        /// </summary>
        private void btnCert_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                _certificate = CertificateHandler.SelectCertificate();
                if (_certificate != null)
                {
                    // The serial number is stored as the last used certificate.
                    Settings.Default.LastUsedCertificate = _certificate.SerialNumber;
                }
            }

            catch (System.Configuration.ConfigurationErrorsException ex)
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
        /// Trims the CVR/SE text in place and enables the fetch and submit buttons only for at
        /// least seven characters plus a certificate. For example "1234567" with a certificate
        /// enables them, while "123456" does not. eTest shows the prompt while the buttons are
        /// disabled, shows the test caption outside production, and is hidden in production.
        /// </summary>
        private void DisableButtons()
        {
            txtCVRSE.Text = txtCVRSE.Text.Trim();
            if (txtCVRSE.Text.Length < 7 || _certificate == null)
            {
                btnHentR75.IsEnabled = false;
                btnIndberet.IsEnabled = false;
                eTest.Visibility = Visibility.Visible;
                eTest.Content = Properties.Resources.strAngivCVRSeCertifikat;
            }
            else
            {
                btnHentR75.IsEnabled = true;
                btnIndberet.IsEnabled = true;

                if (_info.Prod)
                    eTest.Visibility = Visibility.Hidden;
                else
                {
                    eTest.Visibility = Visibility.Visible;
                    eTest.Content = Properties.Resources.messTestCaption;
                }
            }
        }


        /// <summary>
        /// Returns the certificate's FriendlyName, or the subject's simple name when that is empty,
        /// and null when there is no certificate.
        /// </summary>
        private string CertName()
        {
            string certName = null;
            if (_certificate != null)
            {
                certName = _certificate.FriendlyName;
                if (string.IsNullOrEmpty(certName))
                {
                    certName = _certificate.GetNameInfo(System.Security.Cryptography.X509Certificates.X509NameType.SimpleName, false);
                }
            }
            return certName;
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            // Left, Top, Width and Height are doubles and are truncated to int for the settings.
            Settings.Default.WindowLocation = new System.Drawing.Point((int)Left, (int)Top);
            Settings.Default.WindowSize = new System.Drawing.Size((int)Width, (int)Height);
            Settings.Default.CVRSE = txtCVRSE.Text;

            Settings.Default.Save();
        }


        #region btnIndberet_Click

        /// <summary>
        /// Runs on a worker thread. It builds the return from _skatteyderData and sends it. Any
        /// exception becomes Error=true with a fixed message, so the completion handler always gets
        /// a RenmeLiaParamObject from here.
        /// </summary>
        private void BackgroundWorkerOnDoWorkIndberet(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            Log.Debug("BackgroundWorkerOnDoWorkIndberet (btnIndberet_Click)");
            RenmeLiaParamObject paramRenmeLiaParamObject = doWorkEventArgs.Argument as RenmeLiaParamObject;

            RenmeLiaClient renmeLiaClient = new RenmeLiaClient(paramRenmeLiaParamObject.Certificate, paramRenmeLiaParamObject.Prod);

            SkatKundeModel skatKundeModel = new SkatKundeModel(paramRenmeLiaParamObject.Cpr, paramRenmeLiaParamObject.Year, paramRenmeLiaParamObject.SkatteyderD);

            try
            { 
                // The return is built first and then sent by Indberet. The client's Error,
                // ResultMsg and Pdf are read back only after both calls finish.
                renmeLiaClient.CreateSelvangivelse(paramRenmeLiaParamObject.Senr, paramRenmeLiaParamObject.SenrInCall, paramRenmeLiaParamObject.Cpr, skatKundeModel, appStarted, _info.LogPath, _info.XmlDataHandler.GetDateFormat());

                paramRenmeLiaParamObject.ErrorMessage = "";
                renmeLiaClient.Indberet(paramRenmeLiaParamObject.PdfPath);

                paramRenmeLiaParamObject.Error = renmeLiaClient.Error;
                paramRenmeLiaParamObject.ErrorMessage = renmeLiaClient.ResultMsg;
                paramRenmeLiaParamObject.Pdf = renmeLiaClient.Pdf;

                doWorkEventArgs.Result = paramRenmeLiaParamObject;
            }
            catch (Exception)
            {
                var strMes = "Programmet fejler ved oprettelse af rettelser til selvangivelsen." + Environment.NewLine + Environment.NewLine;
                Log.Error(strMes);

                paramRenmeLiaParamObject.Error = true;
                paramRenmeLiaParamObject.ErrorMessage = strMes;
                doWorkEventArgs.Result = paramRenmeLiaParamObject;
            }
        }

        /// <summary>
        /// Handles three outcomes. On error it shows the message plus the web service log folder.
        /// On success with an existing PDF it offers to open that PDF with the shell. Otherwise it
        /// shows the returned message as information. The progress window is closed only when the
        /// result is a RenmeLiaParamObject.
        /// </summary>
        private void BackgroundWorkerOnRunWorkerCompletedIndberet(object sender, RunWorkerCompletedEventArgs runWorkerCompletedEventArgs)
        {
            Log.Debug("BackgroundWorkerOnRunWorkerCompletedIndberet (btnIndberet_Click)");
            if (runWorkerCompletedEventArgs != null && runWorkerCompletedEventArgs.Result is RenmeLiaParamObject)
            {
                RenmeLiaParamObject paramRenmeLiaParamObject = runWorkerCompletedEventArgs.Result as RenmeLiaParamObject;
                if (paramRenmeLiaParamObject.Error)
                {
                    var mes = Environment.NewLine + Environment.NewLine +
                              string.Format("Sti til logfiler: {0}", Settings.Default.WebServiceLogDir);
                    MyMessageBox.Show(paramRenmeLiaParamObject.ErrorMessage + Properties.Resources.strErrorProvIgenKontaktMI + mes,
                                      Properties.Resources.strResponsFromWS, MessageBoxButton.OK, MessageBoxImage.Error);
                }
                else if (File.Exists(paramRenmeLiaParamObject.Pdf))
                {
                    string message = string.Format("Pdf med årsopgørelsen er nu dannet ({0}).", paramRenmeLiaParamObject.Pdf) + Environment.NewLine + Environment.NewLine;
                    var result = MyMessageBox.Show(string.Format(message + "Ønsker du at få den vist?"), "Resultat", MessageBoxButton.YesNo);

                    if (result == MessageBoxResult.Yes)
                    {
                        Process.Start(paramRenmeLiaParamObject.Pdf);
                    }
                }
                else
                {
                    MyMessageBox.Show(paramRenmeLiaParamObject.ErrorMessage, "Svar fra indberetningen", MessageBoxButton.OK, MessageBoxImage.Information);
                }

                _progressBar.Close();
            }
            else if (runWorkerCompletedEventArgs.Result != null)
            {
                Log.Error("Indberet, Error: " + runWorkerCompletedEventArgs.Result.ToString());
            }
        }

        /// <summary>
        /// Sender data om skatteyderens selvangivelse til SKAT
        /// </summary>
        private void btnIndberet_Click(object sender, RoutedEventArgs e)
        {
            RenmeLiaParamObject paramRenmeLiaParamObject = new RenmeLiaParamObject();
            paramRenmeLiaParamObject.Certificate = _certificate;
            paramRenmeLiaParamObject.Prod = _info.Prod;
            paramRenmeLiaParamObject.Test = !_info.Prod;
            paramRenmeLiaParamObject.Year = _info.Aar;
            paramRenmeLiaParamObject.Cpr = Convert.ToString(_info.Cpr);
            paramRenmeLiaParamObject.Senr = txtCVRSE.Text;
            paramRenmeLiaParamObject.SenrInCall = _info.SeNrInCall;
            paramRenmeLiaParamObject.PdfPath = _info.PdfPath;
            paramRenmeLiaParamObject.SkatteyderD = _skatteyderData;

            // The worker starts before the modal progress window opens. ShowDialog blocks here
            // until the completion handler closes it, so the using block disposes the worker only
            // after completion.
            using (var bw = new BackgroundWorker())
            {
                bw.DoWork += BackgroundWorkerOnDoWorkIndberet;
                bw.RunWorkerCompleted += BackgroundWorkerOnRunWorkerCompletedIndberet;
                bw.RunWorkerAsync(paramRenmeLiaParamObject);
                _progressBar = new ProgressBarWindow("Indberetter selvangivelse ...") { Owner = this };
                _progressBar.ShowDialog();
            }
        }
        #endregion

        #region btnHentR75_Click

        /// <summary>
        /// An exception thrown inside DoWork arrives as Error and is checked first. Otherwise an
        /// empty ErrorMessage means success: the list is refreshed, the CPR and name labels take
        /// non-null values from the fetched data, and SetDefaultIndberet runs. The progress window
        /// is closed on both paths.
        /// </summary>
        private void BackgroundWorkerOnRunWorkerCompletedHentR75(object sender, RunWorkerCompletedEventArgs runWorkerCompletedEventArgs)
        {
            Log.Debug("BackgroundWorkerOnRunWorkerCompletedHentR75 (HentR75)");
            if (runWorkerCompletedEventArgs != null && runWorkerCompletedEventArgs.Error != null)
            {
                Log.Error("HentR75, Error: " + runWorkerCompletedEventArgs.Error.ToString());
                _progressBar.Close();
                MyMessageBox.Show("Der opstod en fejl ved hentning af R75 oplysninger." + Environment.NewLine + Environment.NewLine + runWorkerCompletedEventArgs.Error.Message + Environment.NewLine + Environment.NewLine + Properties.Resources.strKontaktMI, "Fejl ved hentning af R75 oplysninger", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            if (runWorkerCompletedEventArgs != null && runWorkerCompletedEventArgs.Result is R75ParamObject)
            {
                R75ParamObject paramR75ParamObject = runWorkerCompletedEventArgs.Result as R75ParamObject;
                // ErrorMessage is the text returned by HentR75, so any non-empty text counts as a
                // failure reported by the service.
                if (paramR75ParamObject.ErrorMessage != "")
                {
                    MyMessageBox.Show("Der opstod en fejl ved hentning af R75 oplysninger. Nedenstående fejlbesked er sendt fra SKAT." + Environment.NewLine + Environment.NewLine + paramR75ParamObject.ErrorMessage + Environment.NewLine + Environment.NewLine + Properties.Resources.strKontaktMI, "Fejl ved hentning af R75 oplysninger", MessageBoxButton.OK, MessageBoxImage.Error);
                    Log.Error("BackgroundWorkerOnRunWorkerCompletedHentR75, paramR75ParamObject.ErrorMessage: " + paramR75ParamObject.ErrorMessage + " " + Properties.Resources.strKontaktMI);
                }
                else
                {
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

                    _skatteyderData.SetDefaultIndberet();
                }
                _progressBar.Close();
            }
            else
            {
                Log.Error("HentR75, Error: " + runWorkerCompletedEventArgs.Result.ToString());
            }
        }

        /// <summary>
        /// Runs on a worker thread. The client receives the same SkatteyderData instance the window
        /// holds, and the completion handler reads that instance afterwards.
        /// </summary>
        private void BackgroundWorkerOnDoWorkHentR75(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            Log.Debug("BackgroundWorkerOnDoWorkHentR75 (HentR75)");

            R75ParamObject paramRenmeLiaParamObject = doWorkEventArgs.Argument as R75ParamObject;

            // Tabs and line breaks are removed from the certificate text so it stays on one log
            // line.
            Log.Info("paramR75ParamObject.Certificate: " + System.Text.RegularExpressions.Regex.Replace(Convert.ToString(paramRenmeLiaParamObject.Certificate), @"\t|\n|\r", ""));
            Log.Info("paramR75ParamObject.Prod: " + paramRenmeLiaParamObject.Prod);
            Log.Info("paramR75ParamObject.Year: " + paramRenmeLiaParamObject.Year);
            Log.Info("paramR75ParamObject.Senr: " + paramRenmeLiaParamObject.Senr);
            Log.Info("paramR75ParamObject.SenrInCall: " + paramRenmeLiaParamObject.SenrInCall);
            Log.Info("paramR75ParamObject.Cpr: " + paramRenmeLiaParamObject.Cpr);
            Log.Info("paramR75ParamObject.SkatteyderD: " + paramRenmeLiaParamObject.SkatteyderD);

            R75Client r75Client = new R75Client(paramRenmeLiaParamObject.Certificate, paramRenmeLiaParamObject.Prod);

            var result = r75Client.HentR75(paramRenmeLiaParamObject.Year, paramRenmeLiaParamObject.Senr, paramRenmeLiaParamObject.SenrInCall, paramRenmeLiaParamObject.Cpr, paramRenmeLiaParamObject.SkatteyderD, appStarted, _info.LogPath);

            // The returned text becomes ErrorMessage, and the completion handler treats it as
            // success only when it is empty.
            paramRenmeLiaParamObject.ErrorMessage = result;

            Log.Info("paramR75ParamObject.ErrorMessage: " + result);

            doWorkEventArgs.Result = paramRenmeLiaParamObject;
        }

        /// <summary>
        /// Packs the current certificate, mode, year, CPR and CVR/SE text. It then runs the fetch
        /// behind a modal progress window, using the same ordering as btnIndberet_Click.
        /// </summary>
        private void HentR75()
        {
            R75ParamObject paramRenmeLiaParamObject = new R75ParamObject();
            paramRenmeLiaParamObject.Certificate = _certificate;
            paramRenmeLiaParamObject.Prod = _info.Prod;
            paramRenmeLiaParamObject.Test = !_info.Prod;
            paramRenmeLiaParamObject.Year = _info.Aar;
            paramRenmeLiaParamObject.Cpr = Convert.ToString(_info.Cpr);
            paramRenmeLiaParamObject.Senr = txtCVRSE.Text;
            paramRenmeLiaParamObject.SenrInCall = _info.SeNrInCall;
            paramRenmeLiaParamObject.SkatteyderD = _skatteyderData;

            using (var bw = new BackgroundWorker())
            {
                bw.DoWork += BackgroundWorkerOnDoWorkHentR75;
                bw.RunWorkerCompleted += BackgroundWorkerOnRunWorkerCompletedHentR75;
                bw.RunWorkerAsync(paramRenmeLiaParamObject);

                _progressBar = new ProgressBarWindow("Henter R75 oplysninger ...") { Owner = this };
                _progressBar.ShowDialog();
            }
        }
        #endregion

        /// <summary>
        /// Calls from the timer return at once outside production. Otherwise an empty CVR/SE text
        /// or a missing certificate shows a prompt. The wait cursor is restored in finally even if
        /// HentR75 throws.
        /// </summary>
        private void LocalHentR75(bool timer)
        {
            if (timer && !_info.Prod)
            {
                return;
            }

            var oldCursor = Cursor;
            Cursor = Cursors.Wait;
            try
            {
                if (txtCVRSE.Text == "" || _certificate == null)
                {
                    MyMessageBox.Show(Properties.Resources.strAngivCVRSeCertifikat);
                }
                else
                {
                    HentR75();
                }
            }
            catch (Exception exception)
            {
                Log.Error("EXCEPTION (LocalHentR75): " + exception.Message + ' ' + exception.StackTrace);
                MyMessageBox.Show("EXCEPTION (LocalHentR75): " + exception.Message + ' ' + exception.StackTrace);
            }
            finally
            {
                Cursor = oldCursor;
            }
        }

        private void btnHentR75_Click(object sender, RoutedEventArgs e)
        {
            // HentR75 blocks on its modal progress window, so FilterFelter runs only after that
            // window is closed.
            LocalHentR75(false);
            FilterFelter(_selectedTreeView);
        }


        private void SkemaClick(object sender, MouseButtonEventArgs e)
        {
            // The clicked TextBlock's text is the form caption that FilterFelter looks up.
            var textBlock = (TextBlock)sender;
            var header = textBlock.Text;
            FilterFelter(header);
        }

        /// <summary>
        /// Filter listview
        /// </summary>
        /// <param name="header">Filter headers (skemaer) felter</param>
        private void FilterFelter(string header)
        {
            bool skemaErSelvangivelseOgAndreUdenFelter = true;
            bool showEdit = true;

            List<Felt> list = new List<Felt>();
            // The layout file is reloaded on each call, and the Skema whose name attribute equals
            // the caption is taken. SingleOrDefault throws when two Skema elements share that name
            // and gives null when none matches.
            XElement skema = XDocument.Load(_info.TempLayoutFile).Descendants("Skema").SingleOrDefault(e => e.Attribute(Const.XmlAttributName).Value == header);

            // Business, property and service-deduction forms map layout Ids with
            // ResolveVirkFeltFromId. Interest and maintenance forms use ResolveLastIdFromId. Each
            // form keeps only fields that exist in its data object and have Show set.
            if (header.CaptionIsVirk())
            {
                var virk = _skatteyderData.FindVirksomhedByHeader(header);
                foreach (var skemaFelt in skema.Elements())
                {
                    var nummer = skemaFelt.Element("Id").Value.ResolveVirkFeltFromId();
                    var felt = virk.Felter.FirstOrDefault(f => f.FeltNummer == nummer);
                    if (felt != null && felt.Show)
                        list.Add(felt);
                }
                skemaErSelvangivelseOgAndreUdenFelter = false;
            }
            else if (header.CaptionIsEjd())
            {
                var ejd = _skatteyderData.FindEjendomByHeader(header);
                foreach (var skemaFelt in skema.Elements())
                {
                    var nummer = skemaFelt.Element("Id").Value.ResolveVirkFeltFromId();
                    var felt = ejd.Felter.FirstOrDefault(f => f.FeltNummer == nummer);
                    if (felt != null && felt.Show)
                        list.Add(felt);
                }
                skemaErSelvangivelseOgAndreUdenFelter = false;
            }
            else if (header.CaptionIsServicefradrag())
            {
                var serviceFradrag = _skatteyderData.FindServicefradragByHeader(header);
                foreach (var skemaFelt in skema.Elements())
                {
                    var nummer = skemaFelt.Element("Id").Value.ResolveVirkFeltFromId();
                    var felt = serviceFradrag.Felter.FirstOrDefault(f => f.FeltNummer == nummer);
                    if (felt != null && felt.Show)
                        list.Add(felt);
                }
                skemaErSelvangivelseOgAndreUdenFelter = false;
                // showEdit false hides the Felt and Rubrik columns in production, because
                // ShowHideColums shows them whenever the mode is not production.
                showEdit = false;
            }
            else if (header.CaptionIsRenteudgift())
            {
                var renteudgift = _skatteyderData.FindRenteudgiftByHeader(header);
                foreach (var skemaFelt in skema.Elements())
                {
                    var nummer = skemaFelt.Element("Id").Value.ResolveLastIdFromId();
                    var felt = renteudgift.Felter.FirstOrDefault(f => f.FeltNummer == nummer);
                    if (felt != null && felt.Show)
                        list.Add(felt);
                }
                skemaErSelvangivelseOgAndreUdenFelter = false;
                showEdit = false;
            }

            else if (header.CaptionIsUnderholdsbidrag())
            {
                var underholdsbidrag = _skatteyderData.FindUnderholdsbidragByHeader(header);
                foreach (var skemaFelt in skema.Elements())
                {
                    var nummer = skemaFelt.Element("Id").Value.ResolveLastIdFromId();
                    var felt = underholdsbidrag.Felter.FirstOrDefault(f => f.FeltNummer == nummer);
                    if (felt != null && felt.Show)
                        list.Add(felt);
                }
                skemaErSelvangivelseOgAndreUdenFelter = false;
                showEdit = false;
            }

            else
            {
                // Plain forms match fields by exact Id. A missing Skema gives an empty list, and
                // two matching fields for one Id throw.
                if (skema != null)
                    foreach (var skemaFelt in skema.Elements())
                    {
                        var items = _skatteyderData.Selvangivelse.Felter.Where(felt => felt.FeltNummer == skemaFelt.Element("Id").Value).ToArray();
                        if (items.Count() > 1)
                        {
                            throw new InvalidOperationException(items[0].FeltNummer + "  - items.Count()>1" );
                        }
                        if (items.Any())
                            list.Add(items[0]);
                    }
            }

            // The two checkboxes apply only to plain forms, and the select/deselect-all buttons
            // apply only to the other kinds.
            if (skemaErSelvangivelseOgAndreUdenFelter == false)
            {
                ShowHideColums(showEdit, true);

                cbKonteret.IsEnabled = false;
                cbTidligereSelvangivet.IsEnabled = false;
                bTilvaelgAlle.IsEnabled = true;
                bFravaelgAlle.IsEnabled = true;
            }
            else
            {
                ShowHideColums(showEdit);

                cbKonteret.IsEnabled = true;
                cbTidligereSelvangivet.IsEnabled = true;
                bTilvaelgAlle.IsEnabled = false;
                bFravaelgAlle.IsEnabled = false;
            }

            listViewFelter.ItemsSource = null;
            listViewFelter.ItemsSource = list;
        }

        /// <summary>
        /// Column 4 is always collapsed. The Konteret and TidligereSelvangivet columns, whose
        /// indexes come from ApFun, are shown only when hide is false and their setting is on. Felt
        /// and Rubrik, whose indexes and widths are parsed from resource strings, are shown when
        /// viewFeltRubrik is true or outside production. For example, in production a
        /// service-deduction form passes showEdit false, so both get width 0.
        /// </summary>
        private void ShowHideColums(bool viewFeltRubrik, bool hide = false)
        {
            GridView.Columns[4].Header = "";
            GridView.Columns[4].Width = 0;

            var c = ApFun.GetColumnKonteret();
            if (hide == false && Settings.Default.ShowKonteret)
            {
                GridView.Columns[c].Header = Properties.Resources.columnKonteretHeader;
                GridView.Columns[c].Width = ApFun.GetColumnKonteretWidth();
            }
            else
            {
                GridView.Columns[c].Header = "";
                GridView.Columns[c].Width = 0;
            }

            c = ApFun.GetColumnTidligereSelvangivet();
            if (hide == false && Settings.Default.ShowTidligereSelvangivet)
            {
                GridView.Columns[c].Header = Properties.Resources.columnTidligereSelvangivetHeader;
                GridView.Columns[c].Width = ApFun.GetColumnTidligereSelvangivetWidth();
            }
            else
            {
                GridView.Columns[c].Header = "";
                GridView.Columns[c].Width = 0;
            }

            // Convert.ToInt16 throws if these resource strings are not numbers.
            var columnFelt = Convert.ToInt16(Properties.Resources.columnFelt);
            var columnRubrik = Convert.ToInt16(Properties.Resources.columnRubrik);

            if (viewFeltRubrik || !_info.Prod)
            {
                GridView.Columns[columnFelt].Header = Properties.Resources.strFelt;
                GridView.Columns[columnFelt].Width = Convert.ToInt16(Properties.Resources.columnFeltWidth);

                GridView.Columns[columnRubrik].Header = Properties.Resources.strRubrik;
                GridView.Columns[columnRubrik].Width = Convert.ToInt16(Properties.Resources.columnRubrikWidth);
            }
            else
            {
                GridView.Columns[columnFelt].Header = "";
                GridView.Columns[columnFelt].Width = 0;

                GridView.Columns[columnRubrik].Header = "";
                GridView.Columns[columnRubrik].Width = 0;
            }
        }

        private void btnHide_Click(object sender, RoutedEventArgs e)
        {
            // Restores the default column layout with the Felt and Rubrik columns visible.
            ShowHideColums(true);
        }

        private void TreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // The cast assumes every tree item is a SkemaViewModel.
            var skemaViewModel = (SkemaViewModel)e.NewValue;
            _selectedTreeView = skemaViewModel.Name;

            // Group nodes have no Skema of their own, so they map to their first form's caption.
            // The Selvangivelse node maps to the personal income form.
            if (_selectedTreeView == Properties.Resources.strSelvangivelse)
            {
                _selectedTreeView = Properties.Resources.strPersonligIndkomst;
            }
            else if (_selectedTreeView == Properties.Resources.strTreeViewEjendomme)
            {
                _selectedTreeView = _tempLayout.FirstEjendom;
            }
            else if (_selectedTreeView == Properties.Resources.strTeeViewVirksomheder)
            {
                _selectedTreeView = _tempLayout.FirstVirk;
            }
            else if (_selectedTreeView == Properties.Resources.strTreeViewServicefradrag)
            {
                _selectedTreeView = _tempLayout.FirstServicefradrag;
            }
            else if (_selectedTreeView == Properties.Resources.strTreeViewRenteudgifter)
            {
                _selectedTreeView = _tempLayout.FirstRenteudgift;
            }
            else if (_selectedTreeView == Properties.Resources.strTreeViewUnderholdsbidrag)
            {
                _selectedTreeView = _tempLayout.FirstUnderholdsbidrag;
            }
            FilterFelter(_selectedTreeView);

        }

        private void dataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            if (e.Row.Item is BeloebFelt)
            {
                var f = (BeloebFelt)e.Row.Item;
                // Rows whose Konteret and Rettet are both set and differ get the caption colour,
                // and fields marked for submission are shown in bold.
                if (f.Konteret != null && f.Rettet != null && f.Konteret != f.Rettet)
                {
                    e.Row.Background = new SolidColorBrush(SystemColors.ActiveCaptionColor);
                }

                if (f.Indberet)
                {
                    e.Row.FontWeight = FontWeights.UltraBold;
                }
            }
        }

        private void bTilvaelgAlle_Click(object sender, RoutedEventArgs e)
        {
            // The number from ResolveIdFromCaption is treated as 1-based, and subtracting 1 gives
            // the index the FindXByIdx methods take, so 1 selects the first item. The substring
            // checks run in order and the first match wins, and a caption that matches none
            // changes nothing.
            var id = _selectedTreeView.ResolveIdFromCaption() - 1;
            if (_selectedTreeView.Contains("Ejendom"))
            {
                _skatteyderData.FindEjendomByIdx(id).SetIndberet(true);
            }
            else if (_selectedTreeView.Contains("Virksomhed"))
            {
                _skatteyderData.FindVirksomhedByIdx(id).SetIndberet(true);
            }
            else if (_selectedTreeView.Contains("Servicefradrag"))
            {
                _skatteyderData.FindServicefradragByIdx(id).SetIndberet(true);
            }
            else if (_selectedTreeView.Contains("Renteudgift"))
            {
                _skatteyderData.FindRenteudgiftByIdx(id).SetIndberet(true);
            }
            else if (_selectedTreeView.Contains("Bidrag"))
            {
                _skatteyderData.FindUnderholdsbidragByIdx(id).SetIndberet(true);
            }

        }

        private void bFravaelgAlle_Click(object sender, RoutedEventArgs e)
        {
            // Same mapping as bTilvaelgAlle_Click, clearing the submit mark on every field of the
            // item instead of setting it.
            var id = _selectedTreeView.ResolveIdFromCaption() - 1;
            if (_selectedTreeView.Contains("Ejendom"))
            {
                _skatteyderData.FindEjendomByIdx(id).SetIndberet(false);
            }
            else if (_selectedTreeView.Contains("Virksomhed"))
            {
                _skatteyderData.FindVirksomhedByIdx(id).SetIndberet(false);
            }
            else if (_selectedTreeView.Contains("Servicefradrag"))
            {
                _skatteyderData.FindServicefradragByIdx(id).SetIndberet(false);
            }
            else if (_selectedTreeView.Contains("Renteudgift"))
            {
                _skatteyderData.FindRenteudgiftByIdx(id).SetIndberet(false);
            }
            else if (_selectedTreeView.Contains("Bidrag"))
            {
                _skatteyderData.FindUnderholdsbidragByIdx(id).SetIndberet(false);
            }

        }

        /// <summary>
        /// Help page address that btnHelp_Click tries first.
        /// </summary>
        private const string faqLink = "http://vendor.example/~/media/Files/Consulting%20subsite/NOVA_Hjaelp_dokumenter/RenmeLiaNoter";
        /// <summary>
        /// Runs on the UI thread, so the window is blocked until OpenRead returns or fails.
        /// </summary>
        private void btnHelp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Log.Info("Forsøger at åbne internet forbindetse til hjælpen: " + faqLink);
                // Opening a stream to the page is only a reachability test. If that or the launch
                // fails, the local RenmeLia.pdf next to the exe is opened instead. If that file is
                // missing, nothing is shown.
                using (var client = new WebClient())
                using (client.OpenRead(faqLink))
                {
                    Process.Start(faqLink);
                }
            }
            catch
            {
                Log.Info("Forsøger at åbne internet forbindetse til PDF hjælpen");
                string pathToPdf = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"RenmeLia.pdf");
                Log.Info("Forsøger at åbne hjælpe pdf: " + pathToPdf);
                if (File.Exists(pathToPdf))
                {
                    Process.Start(pathToPdf);
                }
            }
        }

        /// <summary>
        /// Accepts top-row digits, keypad digits and Backspace. Any other key is marked handled so
        /// the text box does not receive it, and the flag is left set for KeyUp.
        /// </summary>
        private void txtCVRSE_KeyDown(object sender, KeyEventArgs e)
        {
            _nonNumberEntered = false;
            if ((e.Key < Key.D0 || e.Key > Key.D9) && (e.Key < Key.NumPad0 || e.Key > Key.NumPad9))
            {
                if (e.Key != Key.Back)
                {
                    _nonNumberEntered = true;
                }
            }

            if (_nonNumberEntered)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// After an accepted key the buttons are re-evaluated, so typing the seventh character
        /// enables them when a certificate is held.
        /// </summary>
        private void txtCVRSE_KeyUp(object sender, KeyEventArgs e)
        {
            if (!_nonNumberEntered)
            {
                DisableButtons();
            }
        }

    }
}
