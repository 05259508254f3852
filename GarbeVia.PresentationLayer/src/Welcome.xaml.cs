using System;
using System.ComponentModel;
using System.Windows;
using GarbeVia.BusinessLayer;
using AppContext = GarbeVia.BusinessLayer.AppContext;
using GarbeVia.BusinessLayer.BetaService;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Services;
using GarbeVia.PresentationLayer.Components.Menus;
using GarbeVia.PresentationLayer.Windows;

namespace GarbeVia.PresentationLayer
{
    /// <summary>
    /// Interaction logic for Welcome.xaml
    /// </summary>
    public partial class Welcome : Window
    {
        #region Constructor
        /// <summary>
        /// Konstruktor
        /// </summary>
        public Welcome()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Login to application

            LoginWindow loginForm = new LoginWindow();
            // ShowDialog blocks until the login window closes, so the user is read only after the
            // login attempt has finished.
            loginForm.ShowDialog();

            // No user after the login window closes ends the whole process with exit code 0,
            // before the main window is used.
            if (AppContext.Current.User == null)
                System.Environment.Exit(0);

            if (AppContext.Current.User != null && AppContext.Current.User.IsAuthenticated)
            {
                this.mainMenu.tblUser.Text = AppContext.Current.User.Name + " " + AppContext.Current.User.Surname;
            }
        }

        private void Window_ContentRendered(object sender, EventArgs e)
        {
            // Check for updates
            IOrderService orderService = ServicesRepository.Current.GetService<IOrderService>();

            // When offline, neither the update window nor the synchronization window is opened
            // from here, and btnSync is not enabled by this class.
            if (orderService.IsConnectedToInternet())
            {
                // Vytvoření BackgroundWorkeru
                BackgroundWorker updateWorker = new BackgroundWorker();

                // Hookupnout události DoWork a RunWorkerCompleted a spustit BackgroundWorker
                updateWorker.DoWork += new DoWorkEventHandler(updateWorker_DoWork);
                updateWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(updateWorker_RunWorkerCompleted);
                // DoWork runs on a pool thread; RunWorkerCompleted is raised back on the UI
                // thread, which is why it may open windows.
                updateWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Kontrola, jestli je dostupná novější verze
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event information</param>
        private void updateWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            ServiceVersionInfo versionInfo = AppContext.Current.BetaService.GetCurrentVersionInfo();
            e.Result = versionInfo;
        }

        /// <summary>
        /// Po skončení kontroly, jestli je dostupná novější verze - otevření přiměřeného okna
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event information</param>
        private void updateWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Kontrola nového updatu
            if (e.Error == null && e.Result != null)
            {
                if (e.Result is ServiceVersionInfo)
                {
                    ServiceVersionInfo versionInfo = e.Result as ServiceVersionInfo;

                    // This is a plain string inequality, so any differing version opens the update
                    // window, including an older one on the server or "1.10" against "1.9".
                    if (versionInfo.CurrentVersion != ApplicationMetaInfo.GetCurrentApplicationMetaInfo().ApplicationVersion)
                    {                        
                        // Zobrazit okno pro update
                        UpdateWindow updateWindow = new UpdateWindow();
                        updateWindow.VersionInfo = e.Result as ServiceVersionInfo;
                        updateWindow.ShowDialog();
                    }
                }
            }

            // Synchronizační okno
            SynchronizationWindow synchronizationWindow = new SynchronizationWindow();
            synchronizationWindow.ShowDialog();
            mainMenu.btnSync.IsEnabled = true;
        }
        #endregion
    }
}
