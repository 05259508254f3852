using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Principal;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using GarbeVia.BusinessLayer;
using GarbeVia.BusinessLayer.BetaService;
using GarbeVia.BusinessLayer.Services;
using Microsoft.Win32;

namespace GarbeVia.PresentationLayer.Windows
{
    /// <summary>
    /// Interaction logic for UpdateWindow.xaml
    /// </summary>
    public partial class UpdateWindow : Window
    {
        #region Member variables
        /// <summary>
        /// Set in Window_Loaded for administrators and power users; it decides between downloading
        /// and running the installer here or only opening its URL.
        /// </summary>
        private bool isPowerUser;
        private ProgressBar progressBar;
        private BackgroundWorker backgroundWorker;
        private bool downloadOk = false;
        #endregion
        #region Constructor
        /// <summary>
        /// Konstruktor
        /// </summary>
        public UpdateWindow()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets version info
        /// </summary>
        public ServiceVersionInfo VersionInfo { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// Handler pro kliknutí na tlačítko Update
        /// </summary>
        /// <param name="sender">zdroj události</param>
        /// <param name="e">informace o události</param>
        private void btnUpdate_Click(object sender, RoutedEventArgs e)
        {
            if (isPowerUser)
            {
                // Removing the button grid before starting keeps a second click from starting
                // another download.
                this.stpMain.Children.Remove(this.grdControls);
                this.backgroundWorker = new BackgroundWorker();
                this.backgroundWorker.WorkerReportsProgress = true;
                this.backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
                this.backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker_ProgressChanged);
                this.backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
                this.progressBar = new ProgressBar();
                this.progressBar.Margin = new Thickness(10, 20, 10, 10);
                this.progressBar.Height = 30;
                this.stpMain.Children.Add(this.progressBar);
                this.backgroundWorker.RunWorkerAsync();
            }
            else
            {
                // The URL is opened through the shell, which depends on
                // ProcessStartInfo.UseShellExecute being true.
                Process.Start(new ProcessStartInfo(VersionInfo.CurrentVersionInstallerUrl));
                this.Close();
            }
        }

        /// <summary>
        /// Handler for DoWork event
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event information</param>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Set before the download so that only a thrown exception clears it;
            // RunWorkerCompleted reads it after DoWork has returned.
            this.downloadOk = true;
            try
            {
                string updatedFileUrl = this.VersionInfo.CurrentVersionInstallerUrl;
                string outputFile = Settings.DefaultApplicationProfilePath + "\\installer.exe";
                Uri Link = new Uri(updatedFileUrl);
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Link);
                // This request is used only to read Content-Length; the file itself is fetched by
                // a second request below.
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                //GET FILE SIZE
                long size = response.ContentLength;
                response.Close();
                long totalDownloadedByte = 0;
                using (WebClient client = new WebClient())
                {
                    using (Stream input = client.OpenRead(new Uri(updatedFileUrl)))
                    {
                        // FileMode.Create overwrites an installer.exe left from an earlier run.
                        using (Stream output = new FileStream(outputFile, FileMode.Create, FileAccess.Write, FileShare.None))
                        {
                            int bytesRead;
                            byte[] buffer = new byte[8192];
                            while ((bytesRead = input.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                output.Write(buffer, 0, bytesRead);
                                totalDownloadedByte = totalDownloadedByte + bytesRead;
                                double downloadedBytes = totalDownloadedByte;
                                // ContentLength is -1 when the header is missing, and the bar then
                                // shows 100 throughout. For example, 250,000 of 1,000,000 bytes
                                // gives 0.25 and reports 25.
                                double totalBytes = size > 0 ? size : totalDownloadedByte;
                                double percentage = downloadedBytes / totalBytes;
                                int progress = (int)(percentage * 100);
                                // This needs WorkerReportsProgress, set in btnUpdate_Click; the
                                // value reaches the progress bar on the UI thread.
                                backgroundWorker.ReportProgress(progress);
                            }
                            output.Close();
                        }
                        input.Close();
                    }
                }
            }
            catch (Exception)
            {
                this.downloadOk = false;
                return;
            }
        }

        /// <summary>
        /// Handler for ProgressChanged event
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event information</param>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.progressBar.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Handler for RunWorkCompleted event
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event information</param>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (downloadOk)
            {
                try
                {
                    string path = new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName;
                    // The install directory is the folder of the running assembly, quoted so that
                    // paths with spaces stay one argument.
                    string arguments = "/SILENT /DIR=\"" + path + "\"";
                    Process.Start(Settings.DefaultApplicationProfilePath + "\\installer.exe", arguments);
                    // This kills the first process with this name right after the installer
                    // starts. Any exception here, including no such process, is ignored.
                    Process.GetProcessesByName("GarbeVia.PresentationLayer").First().Kill();
                }
                catch
                {
                }
            }
            else
            {
                MessageBox.Show(this.FindResource("UpdateWindowDownloadFailed").ToString());
            }
        }

        /// <summary>
        /// Event handler for Loaded event
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event information</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // With this policy Thread.CurrentPrincipal is a WindowsPrincipal for the Windows user,
            // which the cast below requires.
            Thread.GetDomain().SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);
            WindowsPrincipal principal = (WindowsPrincipal)Thread.CurrentPrincipal;
            if (principal.IsInRole(WindowsBuiltInRole.Administrator) || principal.IsInRole(WindowsBuiltInRole.PowerUser))
            {
                this.btnUpdate.Content = this.FindResource("UpdateWindowUpdateButton").ToString();
                this.isPowerUser = true;
            }
            else
            {
                this.btnUpdate.Content = this.FindResource("UpdateWindowDownloadButton").ToString();
            }
            // VersionInfo must be set before the window loads; Welcome assigns it before
            // ShowDialog.
            this.tblNewVersion.Text = this.VersionInfo.CurrentVersion;
            this.tblOldVersion.Text = ApplicationMetaInfo.GetCurrentApplicationMetaInfo().ApplicationVersion;
        }
        #endregion
    }
}
