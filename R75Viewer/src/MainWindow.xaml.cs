/*
 * A WPF window that reads its launch parameters from Application.Current.Properties, picks a
 * signing certificate, and loads R75 data either from a cached XML file or from R75Client on a
 * background worker. LoadData runs from Window_Loaded and again from the retry and certificate
 * buttons. Every successful path ends in OnKontrolOplysningerReady, which moves to the GUI thread,
 * writes the cache, parses an R75Document, applies the mapping and binds the tree. Selecting a
 * tree item restarts a 250 ms timer that fills one of three detail viewers, and a second timer
 * marks an item read after it has stayed selected for a second. Exporting saves state, writes the
 * selected elements to the "out" path, fills a progress bar on a third timer and closes the
 * window.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Threading;
using log4net;
using Dk.Zentevia.Tax.RenmeLia.Client;
using Dk.Zentevia.Tax.RenmeLia.Model;
using R75Viewer.DataViewer;
using R75Viewer.Model;
using R75Viewer.Model.Eksport;
using R75Viewer.Model.Mappings;
using R75Viewer.Model.UserSettings;
using R75Viewer.Properties;

namespace R75Viewer
{
  /// <summary>
  /// Interaction logic for MainWindow.xaml
  /// </summary>
  public partial class MainWindow : Window
  {
    /// <summary>
    /// Logger for this window; here it only records whether a cache file was found.
    /// </summary>
    private static readonly ILog Log = LogManager.GetLogger(typeof(MainWindow));

    /// <summary>
    /// Parsed document, assigned in OnKontrolOplysningerReady and used by the export handler to
    /// save state and collect the selected elements.
    /// </summary>
    private R75Document doc;

    public decimal? EqualTo { get; private set; }
    /// <summary>
    /// Debounce timer: each selection change or view toggle stops and restarts it, so the viewers
    /// are filled only 250 ms after the last change. For example, two selections made 100 ms apart
    /// cause only one Populate call.
    /// </summary>
    private readonly DispatcherTimer _timer;
    /// <summary>
    /// Drives the saving progress bar after an export and finally closes the window.
    /// </summary>
    private readonly DispatcherTimer importTimer;
    /// <summary>
    /// Started by timer_Tick for an unread item; when it fires a second later, the item is marked
    /// read only if it is still the selected item.
    /// </summary>
    private readonly DispatcherTimer readTimer;
    /// <summary>
    /// The item seen at the last SelectedItemChanged; timer_Tick compares the current selection
    /// with it and does nothing when they differ.
    /// </summary>
    private BaseIndholdView _selectedView;
    /// <summary>
    /// The item waiting to be marked read; it is cleared on every selection change, so a stale
    /// readTimer tick marks nothing.
    /// </summary>
    private BaseIndholdView readView;

    /// <summary>
    /// The three viewers share pnlData; timer_Tick leaves at most one of them visible.
    /// </summary>
    private readonly SekvensViewer _sekvensViewer = new SekvensViewer();
    private readonly StamdataViewer _stamdataViewer = new StamdataViewer();
    private readonly ReducedSekvensViewer _reducedSekvensViewer = new ReducedSekvensViewer();
    /// <summary>
    /// True shows the reduced sequence viewer; VisAlle_Checked sets it to the inverse of the
    /// checkbox.
    /// </summary>
    private bool useReducedView = true;
    
    /// <summary>
    /// The tree's inner ScrollViewer, located in Window_Loaded and scrolled by
    /// TreeViewItem_RequestBringIntoView.
    /// </summary>
    private ScrollViewer treeViewScrollViewer;
    /// <summary>
    /// Kept across LoadData calls. Once it is set, the certificate store search is skipped, which
    /// lets the retry and "use certificate" buttons simply call LoadData again.
    /// </summary>
    private X509Certificate2 certificate;
    private string cacheFilePath;
    public User user;

    public MainWindow()
    {
      // WPF formats bound values with en-US by default; this makes every FrameworkElement use the
      // current culture's language tag instead.
      FrameworkElement.LanguageProperty.OverrideMetadata(
        typeof(FrameworkElement),
        new FrameworkPropertyMetadata(XmlLanguage.GetLanguage(System.Globalization.CultureInfo.CurrentCulture.IetfLanguageTag)));

      InitializeComponent();

      // All viewers start hidden; timer_Tick decides which one to show once an item is selected.
      pnlData.Children.Add(_sekvensViewer);
      pnlData.Children.Add(_stamdataViewer);
      pnlData.Children.Add(_reducedSekvensViewer);
      _sekvensViewer.Visibility = Visibility.Hidden;
      _stamdataViewer.Visibility = Visibility.Hidden;
      _reducedSekvensViewer.Visibility = Visibility.Hidden;

      _timer = new DispatcherTimer();
      _timer.Interval = TimeSpan.FromMilliseconds(250);
      _timer.Tick += timer_Tick;

      importTimer = new DispatcherTimer();
      importTimer.Interval = TimeSpan.FromMilliseconds(100);
      importTimer.Tick += importTimer_Tick;

      readTimer = new DispatcherTimer();
      readTimer.Interval = TimeSpan.FromMilliseconds(1000);
      readTimer.Tick += readTimer_Tick;

      // Restores the window geometry that OnClosing saved.
      Top = Settings.Default.WindowLocation.Y;
      Left = Settings.Default.WindowLocation.X;
      Width = Settings.Default.WindowSize.Width;
      Height = Settings.Default.WindowSize.Height;

      // Limits data-binding trace output to errors.
      PresentationTraceSources.DataBindingSource.Switch.Level
        = SourceLevels.Error;
    }


    // ---------------------------------------------------------------
    protected override void OnClosing(CancelEventArgs e)
    {
      base.OnClosing(e);

      // Left, Top, Width and Height are cast to int, so fractional values are truncated, e.g.
      // 100.6 is stored as 100.
      Settings.Default.WindowLocation = new System.Drawing.Point((int)Left, (int)Top);
      Settings.Default.WindowSize = new System.Drawing.Size((int)Width, (int)Height);
      Settings.Default.Save();
    }

    /// <summary>
    /// Hides the other overlay panels but leaves LoadingScreen as it is, so the error message stays
    /// on top of the tree.
    /// </summary>
    private void ShowInputError(string text)
    {
      LoadingProgressScreen.Visibility = Visibility.Collapsed;
      LoadingErrorScreen.Visibility = Visibility.Collapsed;
      ChooseCertificateScreen.Visibility = Visibility.Collapsed;
      InputErrorScreen.Visibility = Visibility.Visible;
      InputErrorMessage.Text = text;
    }
    private void LoadData()
    {
      // The current user's data object is filled from the launch parameters below before fetching.
      UserData userData = Users.CurrentUser.UserData;
      try
      {
        LoadingScreen.Visibility = Visibility.Visible;
        LoadingProgressScreen.Visibility = Visibility.Visible;
        LoadingErrorScreen.Visibility = Visibility.Collapsed;
        ChooseCertificateScreen.Visibility = Visibility.Collapsed;
        InputErrorScreen.Visibility = Visibility.Collapsed;

        // Handles the case where the application flagged the parameters as invalid before this
        // window loaded.
        if (R75ViewerApp.ParamsInvalid)
        {
          ShowInputError("Der opstod en fejl under indlæsning af parameterene");
          return;
        }

        // Prefixing "" turns a missing (null) property into "", so an absent parameter and an
        // empty one are treated alike. se_nummer is optional; cpr, aar, map and out are required.
        if ("" + Application.Current.Properties["se_nummer"] != "")
        {
          userData.SeNummer = "" + Application.Current.Properties["se_nummer"];
        }

        if ("" + Application.Current.Properties["cpr"] == "")
        {
          ShowInputError("parameteren cpr skal medsendes");
          return;
        }
        userData.CprNummer = "" + Application.Current.Properties["cpr"];

        if ("" + Application.Current.Properties["aar"] == "")
        {
          ShowInputError("parameteren aar skal medsendes");
          return;
        }
        // A non-numeric aar makes Convert.ToInt32 throw; the outer catch shows the message as an
        // input error.
        userData.Year = Convert.ToInt32("" + Application.Current.Properties["aar"]);

        if ("" + Application.Current.Properties["map"] == "")
        {
          ShowInputError("parameteren map skal medsendes");
          return;
        }

        if ("" + Application.Current.Properties["out"] == "")
        {
          ShowInputError("parameteren out skal medsendes");
          return;
        }

        // Only map is checked for existence; the out path is used later as given.
        if (!File.Exists("" + Application.Current.Properties["map"]))
        {
          ShowInputError("parameteren map skal pege på en fil der findes");
          return;
        }

        // Production is chosen only when the value is exactly "true"; any other value keeps the
        // current setting.
        if ("" + Application.Current.Properties["production"] == "true")
        {
          userData.UseProductionEnvironment = true;
        }

        // The presence of the lic key alone turns the licence on; its value is used as LicensType
        // only when it is non-empty.
        if (Application.Current.Properties["lic"] == null)
        {
          userData.AnvendLicens = false;
        }

        if (Application.Current.Properties["lic"] != null)
        {
          userData.AnvendLicens = true;

          if ("" + Application.Current.Properties["lic"] != "")
          {
            userData.LicensType = "" + Application.Current.Properties["lic"];
          }
        }

        // Thumbprint from the cert parameter; it is "" when the parameter is absent, so the first
        // search below then matches nothing.
        string thumbprint = "" + Application.Current.Properties["cert"];

        // Settings are loaded before the certificate search because
        // CustomerStateManager.CertificateThumbprint is one of the sources consulted.
        UserStateManager.LoadSettings("" + Application.Current.Properties["ucfg"]);
        CustomerStateManager.LoadSettings("" + Application.Current.Properties["ccfg"]);

        // Search order: the cert parameter, the customer state, Settings.DefaultCertificate, the
        // last used certificate (after confirmation), and finally a picker dialog. Each step runs
        // only if the previous ones found nothing.
        if (certificate == null)
        {
          // Find the certificate we will use to sign our request.
          var store = new X509Store(StoreLocation.CurrentUser);
          store.Open(OpenFlags.ReadOnly);

          try
          {
            X509Certificate2Collection certificateCollection;

            certificateCollection = store.Certificates;

            // Find the certificate with the given thumbprint.
            foreach (X509Certificate2 cert in certificateCollection)
            {
              // Thumbprints are compared as exact, case-sensitive strings.
              if (cert.Thumbprint == thumbprint)
              {
                certificate = cert;
                break;
              }
            }

            // Ask CustomerState
            if (certificate == null)
            {
              foreach (X509Certificate2 cert in certificateCollection)
              {
                if (cert.Thumbprint == CustomerStateManager.CertificateThumbprint)
                {
                  certificate = cert;
                  break;
                }
              }
            }

            // Ask Settings
            if (certificate == null)
            {
              foreach (X509Certificate2 cert in certificateCollection)
              {
                if (cert.Thumbprint == Settings.Default.DefaultCertificate)
                {
                  certificate = cert;
                  break;
                }
              }
            }

            // ask user
            if (certificate == null)
            {
              // Check to see if the user have a last used certificate
              if (!string.IsNullOrEmpty(Settings.Default.LastUsedCertificate))
              {
                // Check that he still has it.
                certificateCollection = store.Certificates;
                foreach (X509Certificate2 cert in certificateCollection)
                {
                  if (cert.Thumbprint == Settings.Default.LastUsedCertificate)
                  {
                    certificate = cert;
                    break;
                  }
                }

                //Ask the user if he wants to use it
                if (certificate != null)
                {
                  CertificateName.Text = certificate.GetNameInfo(X509NameType.SimpleName, false);
                  LoadingProgressScreen.Visibility = Visibility.Collapsed;
                  ChooseCertificateScreen.Visibility = Visibility.Visible;

                  // And let the user choose if he wants to use this certificate...
                  return;
                }
              }

              // ... The user don't want to, or no certificate
              // is found => let the user choose a certificate
              certificateCollection = store.Certificates;
              // Cancelling the dialog returns an empty collection, which leads to the error screen
              // and an early return.
              X509Certificate2Collection scollection
                = X509Certificate2UI.SelectFromCollection(
                    certificateCollection, "Certifikat", "Vælg et certifikat",
                    X509SelectionFlag.SingleSelection);

              // User selected cancel => abort
              if (scollection.Count == 1)
                certificate = scollection[0];
              else
              {
                LoadingProgressScreen.Visibility = Visibility.Collapsed;
                LoadingErrorScreen.Visibility = Visibility.Visible;
                return;
              }
            }

          }
          finally
          {
            // Runs on every exit from the try block, including the early returns.
            store.Close();
          }
        }
        userData.UserCertificate = certificate;

        // Default cache path is the exe folder plus "cache.<cpr>.<aar>.xml". For example, cpr "X"
        // and aar "2020" give "cache.X.2020.xml"; the cache parameter overrides this.
        var exeFolderPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        if ("" + Application.Current.Properties["cache"] == "")
          cacheFilePath = System.IO.Path.Combine(exeFolderPath, "cache." + Application.Current.Properties["cpr"] + "." + Application.Current.Properties["aar"] + ".xml");
        else
          cacheFilePath = "" + Application.Current.Properties["cache"];

        var cacheFileExists = File.Exists(cacheFilePath);
        Log.Debug(string.Format("Cache file found [{0}]", cacheFileExists));

        // Cached text is passed with isCachedData true so it is not rewritten. Otherwise the fetch
        // runs asynchronously, and LoadData returns before any data arrives.
        if (cacheFileExists)
          OnKontrolOplysningerReady(File.ReadAllText(cacheFilePath), null, true);
        else
          FetchR75Data(userData);


      }
      catch (Exception e)
      {
        // Joins the message of every nested inner exception on separate lines.
        string message = e.Message;
        while (e.InnerException != null)
        {
          e = e.InnerException;
          message = message + "\r\n" + e.Message;
        }
        ShowInputError(message);
      }
    }

    private void FetchR75Data(UserData userData)
    {
      // A new client is created for each fetch, using the certificate and environment chosen in
      // LoadData.
      var client = new R75Client(userData.UserCertificate, userData.UseProductionEnvironment);
      var skatteyderData = new SkatteyderData();

      var appStarted = DateTime.Now;
      // The log folder is the TEMP environment variable when it is set, otherwise the current
      // directory.
      string temp = System.Environment.GetEnvironmentVariable("temp");
      string logPath = temp == null ? System.Environment.CurrentDirectory : Path.GetFullPath(temp);

      using (var workerThread = new BackgroundWorker())
      {
        workerThread.WorkerReportsProgress = false;
        workerThread.WorkerSupportsCancellation = false;

        string data = "";
        // DoWork runs off the GUI thread and stores the XML in the captured local, which the
        // completion handler reads.
        workerThread.DoWork += (sender, evtArgs) => data = client.HentR75AsXml(userData.Year, userData.SeNummer, userData.CprNummer, skatteyderData, appStarted, logPath);

        // On failure the data is passed as null with the error message; on success the error text
        // is "".
        workerThread.RunWorkerCompleted += (sender, evtArgs) =>
        {
          if (evtArgs.Error != null)
          {
            OnKontrolOplysningerReady(null, evtArgs.Error.Message, false);
          }
          else
          {
            OnKontrolOplysningerReady(data, "", false);
          }
        };
        workerThread.RunWorkerAsync();
      }
    }


    // ---------------------------------------------------------------
    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
      // The tree gets focus before loading starts; LoadData may return early and show an overlay.
      tvIndholdsfortegnelse.Focus();

      LoadData();

      // Takes the first child of the tree's template and that child's first child; "as" yields
      // null if that element is not a ScrollViewer.
      var border = VisualTreeHelper.GetChild(tvIndholdsfortegnelse, 0);
      if (border != null)
      {
        treeViewScrollViewer = VisualTreeHelper.GetChild(border, 0) as ScrollViewer;
      }
    }


    // ---------------------------------------------------------------
    private void OnKontrolOplysningerReady(string data, string errorText, bool isCachedData)
    {
      // switch to GUI thread
      Dispatcher.Invoke(DispatcherPriority.Normal, new Action(
        delegate
        {
          // Failures in this block all end on LoadingErrorScreen; only a mapping failure uses the
          // input error screen.
          try
          {
            // Null data means the fetch failed, so the certificate name and the error text are
            // shown.
            if (data == null)
            {
              ErrorCertificateName.Text = certificate.GetNameInfo(X509NameType.SimpleName, false);
              ErrorMessage.Text = errorText;
              LoadingProgressScreen.Visibility = Visibility.Collapsed;
              LoadingErrorScreen.Visibility = Visibility.Visible;
              return;
            }

            // Only freshly fetched data is cached, after creating its directory. A write failure
            // is ignored, so the data is still shown.
            if (!isCachedData)
            {
              try
              {
                if (cacheFilePath != "")
                {
                  Directory.CreateDirectory(Path.GetDirectoryName(cacheFilePath));
                  File.WriteAllText(cacheFilePath, data);
                }
              }
              catch (Exception)
              {
                //ignore
              }
            }

            // Parsing happens before the mapping is set; a service error reported in Svar stops
            // here.
            doc = new R75Document(data);

            if (doc.Svar.HasError)
            {
              ErrorCertificateName.Text = certificate.GetNameInfo(X509NameType.SimpleName, false);
              ErrorMessage.Text = doc.Svar.GetErrorMessage();
              LoadingProgressScreen.Visibility = Visibility.Collapsed;
              LoadingErrorScreen.Visibility = Visibility.Visible;
              return;
            }

            // The mapping is stored in a static on R75Document, so it applies to all documents; a
            // bad map file is reported with the full exception text.
            try
            {
              var mapping = "" + Application.Current.Properties["map"];
              R75Mapping map = new R75Mapping(mapping);
              R75Document.Mapping = map;
            }
            catch (Exception ex)
            {
              ShowInputError("Failed to load mapping: " + ex);
              return;
            }

            // State is restored after the mapping is assigned, then the tree is bound to a view
            // model of the document.
            doc.LoadState();

            tvIndholdsfortegnelse.DataContext = new R75ViewModel(doc);

            // On success the overlay is hidden and the certificate is remembered for the customer
            // and as the last used one; the settings are persisted when the window closes.
            LoadingScreen.Visibility = Visibility.Collapsed;
            CustomerStateManager.CertificateThumbprint = certificate.Thumbprint;
            Settings.Default.LastUsedCertificate = certificate.Thumbprint;
          }
          catch (Exception ex)
          {
            // Catch-all: the prefix "11" means the document's Svar was available, and "12" means
            // the raw exception is shown.
            ErrorCertificateName.Text = certificate.GetNameInfo(X509NameType.SimpleName, false);

            if (doc != null && doc.Svar != null)
            {
              ErrorMessage.Text = "11: " + doc.Svar.GetErrorMessage();
            }
            else
            {
              ErrorMessage.Text = "12: " + ex.ToString();
            }
            LoadingProgressScreen.Visibility = Visibility.Collapsed;
            LoadingErrorScreen.Visibility = Visibility.Visible;
          }
        }));
    }


    // -------------------------------------------------------------
    private void TreeViewItem_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
    {
      // Handled to prevent the default brinng into view.  We need to disable horizontal scrolling when
      // bringing items into view, the default implementation insists on showing as much as possible
      // of the child item, we can only show the left edge by disabling the horizontal scrolling.
      e.Handled = true;

      // This is where we let the tree view bring our specified item into view, but do not let the
      // horizontal scrolling occur.
      var treeViewItem = (UIElement)e.Source;
      // Converts the item's top-left corner through screen coordinates to get its vertical
      // position relative to the tree.
      var itemVerticalPos = tvIndholdsfortegnelse.PointFromScreen(treeViewItem.PointToScreen(new Point(0, 0))).Y;

      // Keeps a 2 px margin at the top. For example, an item at -10 scrolls the view up by 12 so
      // it ends 2 px below the top.
      if (itemVerticalPos < 2.0)
      {
        // scroll up
        treeViewScrollViewer.ScrollToVerticalOffset(treeViewScrollViewer.VerticalOffset + itemVerticalPos - 2.0);
      }
      else
      {
        // completely visible?
        var tvHeight = treeViewScrollViewer.ActualHeight - SystemParameters.HorizontalScrollBarHeight;
        // The usable height excludes a horizontal scrollbar. For example, with a height of 300 and
        // an item at 290 that is 20 tall, the bottom is 310, so the view scrolls down by 310 - 300
        // + 1 = 11.
        var itemBottom = itemVerticalPos + treeViewItem.RenderSize.Height;

        if (itemBottom + 1 > tvHeight)
        {
          // scroll down
          treeViewScrollViewer.ScrollToVerticalOffset(treeViewScrollViewer.VerticalOffset + itemBottom - tvHeight + 1);
        }
        else
        {
          // Re-applies the current vertical offset and leaves the horizontal offset untouched.
          treeViewScrollViewer.ScrollToVerticalOffset(treeViewScrollViewer.VerticalOffset);
        }
      }
    }

    /// <summary>
    /// Depth-first walk that adds only leaf elements with Valgt set; an element that has children
    /// is never added itself, whatever its Valgt value.
    /// </summary>
    private void GennemloebElement(IndholdElement element, System.Collections.Generic.List<IndholdElement> elementerTilEksport)
    {
      if (element.Indeks.Count > 0)
      {
        foreach (IndholdElement elem in element.Indeks)
        {
          GennemloebElement(elem, elementerTilEksport);
        }
      }
      else if (element.Valgt)
        elementerTilEksport.Add(element);
    }

    private void EksporterValgte_Click(object sender, RoutedEventArgs e)
    {
      // State and settings are saved before exporting, so the selection survives the export and
      // the close that follows.
      doc.SaveState();
      CustomerStateManager.SaveSettings();
      UserStateManager.SaveSettings();
      EksporterHandler handler = new EksporterHandler();

      handler.AddRange(doc.SelectedElements);

      // Writes the export to the out parameter; ExitCode 1 marks an export, while cancel sets 0.
      handler.Eksporter("" + Application.Current.Properties["out"]);
      R75ViewerApp.ExitCode = 1;

      // Switches the overlay to the saving panel, which importTimer then advances.
      LoadingScreen.Visibility = Visibility.Visible;
      SavingProgressScreen.Visibility = Visibility.Visible;

      LoadingProgressScreen.Visibility = Visibility.Collapsed;
      LoadingErrorScreen.Visibility = Visibility.Collapsed;
      ChooseCertificateScreen.Visibility = Visibility.Collapsed;
      InputErrorScreen.Visibility = Visibility.Collapsed;
      importTimer.Start();
    }

    /// <summary>
    /// Extra ticks after the bar is full. Starting from 2, the check sees 2, 1 and then 0, so the
    /// window closes on the third full tick, about 300 ms later.
    /// </summary>
    int extraWait = 2;
    private void importTimer_Tick(object sender, EventArgs e)
    {
      if (SavingProgressBar.Value >= SavingProgressBar.Maximum)
      {
        if (extraWait-- <= 0)
          this.Close();
      }
      else
      {
        // Each 100 ms tick adds 10 to the bar.
        SavingProgressBar.Value += 10;
      }
    }

    // ---------------------------------------------------------------
    private void tvIndholdsfortegnelse_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
    {
      // NewValue can be null when the selection is cleared; timer_Tick then finds no selected item
      // and returns.
      BaseIndholdView bView = (BaseIndholdView)e.NewValue;

      _selectedView = bView;
      // Any pending mark-as-read is cancelled, and the debounce timer is restarted.
      readView = null;

      if (readTimer.IsEnabled)
        readTimer.Stop();
      if (_timer.IsEnabled)
        _timer.Stop();
      _timer.Start();
    }

    private void VisAlle_Checked(object sender, RoutedEventArgs e)
    {
      CheckBox checkBox = (CheckBox)sender;
      // Checked means the full view, so the reduced view is used only when the box is unchecked.
      useReducedView = !checkBox.IsChecked.Value;

      // _timer is null only before the constructor assigns it, for example if this event fires
      // during InitializeComponent.
      if (_timer != null)
      {
        if (_timer.IsEnabled)
          _timer.Stop();
        _timer.Start();
      }
    }

    private void VisAlleFlag_Checked(object sender, RoutedEventArgs e)
    {
      CheckBox checkBox = (CheckBox)sender;

      // The static flag affects every view; the tree is refreshed and the viewer is repopulated at
      // once by calling timer_Tick directly, without the delay.
      BaseIndholdView.ShowAllFlags = checkBox.IsChecked.Value;

      R75ViewModel vm = tvIndholdsfortegnelse.DataContext as R75ViewModel;
      vm.Refresh();

      timer_Tick(null, null);
    }

    private void readTimer_Tick(object sender, EventArgs e)
    {
      // One-shot: the timer stops itself, and the selected item is marked read only if it is still
      // the item timer_Tick armed.
      readTimer.Stop();
      BaseIndholdView bView = (BaseIndholdView)tvIndholdsfortegnelse.SelectedItem;
      if (bView != null)
        if (bView == readView)
          bView.MarkAsRead();
    }

    private void timer_Tick(object sender, EventArgs e)
    {
      // One-shot; a tick is ignored if the selection changed since it was started.
      _timer.Stop();

      BaseIndholdView bView = (BaseIndholdView)tvIndholdsfortegnelse.SelectedItem;
      if (bView == null)
        return;
      if (bView != _selectedView)
        return;

      // Sequence elements go to the reduced or full viewer, stamdata elements go to the stamdata
      // viewer, and anything else hides all three.
      if (bView.Indhold is SekvensIndholdElement)
      {
        // State is loaded before deciding whether the item is unread and before filling a viewer.
        bView.Indhold.LoadState();

        if (bView.Unread)
        {
          readView = bView;
          readTimer.Start();
        }
        if (useReducedView)
        {
          _reducedSekvensViewer.Populate(bView.Indhold as SekvensIndholdElement);
          _sekvensViewer.Visibility = Visibility.Hidden;
          _stamdataViewer.Visibility = Visibility.Hidden;
          _reducedSekvensViewer.Visibility = Visibility.Visible;
        }
        else
        {
          _sekvensViewer.Populate(bView.Indhold as SekvensIndholdElement);
          _sekvensViewer.Visibility = Visibility.Visible;
          _stamdataViewer.Visibility = Visibility.Hidden;
          _reducedSekvensViewer.Visibility = Visibility.Hidden;
        }
      }

      else if (bView.Indhold is StamdataIndholdElement)
      {
        _stamdataViewer.Populate(bView.Indhold as StamdataIndholdElement);
        _sekvensViewer.Visibility = Visibility.Hidden;
        _stamdataViewer.Visibility = Visibility.Visible;
        _reducedSekvensViewer.Visibility = Visibility.Hidden;
      }

      else
      {
        _sekvensViewer.Visibility = Visibility.Hidden;
        _stamdataViewer.Visibility = Visibility.Hidden;
        _reducedSekvensViewer.Visibility = Visibility.Hidden;
      }
    }

    private void OnRetryClick(object sender, RoutedEventArgs e)
    {
      LoadData();
    }

    private void OnUseCertifcateClick(object sender, RoutedEventArgs e)
    {
      LoadData();
    }

    private void OnAlwaysUseCertifcateClick(object sender, RoutedEventArgs e)
    {
      // Stores the thumbprint as the default, so the Settings step of the search finds it on later
      // runs; this LoadData skips the search because the field is already set.
      Settings.Default.DefaultCertificate = certificate.Thumbprint;
      LoadData();
    }

    private void OnChooseCertifcateClick(object sender, RoutedEventArgs e)
    {
      // Find the certificate we will use to sign our request.
      X509Store store = new X509Store(StoreLocation.CurrentUser);
      store.Open(OpenFlags.ReadOnly);
      try
      {
        X509Certificate2Collection certificateCollection;

        certificateCollection = store.Certificates;

        store.Open(OpenFlags.ReadOnly);

        // On cancel, the certificate and the current screen are left unchanged.
        X509Certificate2Collection scollection = X509Certificate2UI.SelectFromCollection(certificateCollection, "Certifikat", "Vælg et certifikat", X509SelectionFlag.SingleSelection);

        // User selected cancel => abort
        if (scollection.Count == 1)
        {
          certificate = scollection[0];
          LoadData();
        }
      }
      finally
      {
        store.Close();
      }
    }

    private void CancelButton_Click(object sender, RoutedEventArgs e)
    {
      // Exit code 0 means the window closed without an export.
      R75ViewerApp.ExitCode = 0;
      Close();
    }
  }
}
