/*
 * Runs one of two background jobs on a BackgroundWorker, chosen by SendEmail when the window
 * loads: sending the message held in Email with EmailAttachement, or synchronizing data for the
 * current user. Callers set these properties and Silent before the window loads, because
 * Window_Loaded reads them once. Synchronization progress reaches the text block through the
 * Dispatcher. The email completion handler always closes the window; the synchronization one
 * closes it only on success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Windows;
using System.ComponentModel;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer;
using AppContext = GarbeVia.BusinessLayer.AppContext;
using GarbeVia.BusinessLayer.Services;

namespace GarbeVia.PresentationLayer.Windows
{
    /// <summary>
    /// Interaction logic for SynchronizationWindow.xaml
    /// </summary>
    public partial class SynchronizationWindow : Window
    {
        #region Properties
        /// <summary>
        /// When true, synchronization starts without the Yes/No prompt; not read on the email path.
        /// </summary>
        public bool Silent { get; set; }
        public bool SendEmail { get; set; }
        /// <summary>
        /// Converted to an array on the worker thread and passed to SendEmail as the attachments.
        /// </summary>
        public List<KeyValuePair<string, byte[]>> EmailAttachement { get; set; }
        /// <summary>
        /// Only the To addresses, Subject and Body of this message are read and sent.
        /// </summary>
        public MailMessage Email { get; set; }
        #endregion

        #region Ctor
        public SynchronizationWindow()
        {
            InitializeComponent();
        }
        #endregion

        #region Events
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // SendEmail selects the branch; the synchronization branch sets its own status text
            // before starting.
            if (!SendEmail)
            {
                tblSync.Text = this.FindResource("SynchronizationWindowSyncText").ToString();
                if (this.Silent)
                {
                    this.SynchronizationStart();
                }
                else
                {
                    // Yes is the default button, so pressing Enter starts synchronization.
                    MessageBoxResult result = MessageBox.Show(this.FindResource("SynchronizationPrompt").ToString(),
                        this.FindResource("SynchronizationPromptHeader").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes);

                    if (result == MessageBoxResult.Yes)
                    {
                        this.SynchronizationStart();
                    }
                    else
                    {
                        // Declining closes the window without synchronizing.
                        this.Close();
                    }
                }
            }
            else
            {
                tblSync.Text = this.FindResource("SynchronizationWindowEmailText").ToString();
                try
                {
                    var orderService = ServicesRepository.Current.GetService<IOrderService>();
                    // Connectivity is checked once, before the worker starts; when offline, a
                    // generic error is shown and the window closes.
                    if (orderService.IsConnectedToInternet())
                    {
                        var emailWorker = new BackgroundWorker();
                        emailWorker.DoWork += new DoWorkEventHandler(emailWorker_DoWork);
                        emailWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(emailWorker_RunWorkerCompleted);
                        emailWorker.RunWorkerAsync();
                    }
                    else
                    {
                        MessageBox.Show(FindResource("Error").ToString(), FindResource("Error").ToString());
                        this.Close();
                    }
                }
                catch (Exception ex)
                {
                    // Failures while getting the service or checking the connection are shown
                    // here, and the window is left open.
                    MessageBox.Show(ErrorPresenter.CreateMessage(FindResource("Error").ToString(), ex), FindResource("Error").ToString());
                }
            }
        }

        private void emailWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread with null passed for the second and third arguments; any
            // exception is delivered to the completed handler as e.Error.
            AppContext.Current.BetaService.SendEmail(Email.To.Select(item => item.Address).ToArray(), null, null,
                Email.Subject, Email.Body, EmailAttachement.ToArray());
        }

        private void emailWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(FindResource("Error") + ":\n\n" + e.Error.Message);
            }
            // Closes whether the send succeeded or failed.
            this.Close();
        }

        private void SynchronizationStart()
        {
            var backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            backgroundWorker.RunWorkerAsync();
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The progress event is static, so the handler is attached here before SynchronizeData
            // can raise it.
            SimpleSynchronizationService.OnStackProgressChanged += new SimpleSynchronizationService.StackProgressChanged(SimpleSynchronizationService_OnStackProgressChanged);
            ISynchronizationService synService = ServicesRepository.Current.GetService<ISynchronizationService>();
            synService.SynchronizeData(AppContext.Current.User);
        }

        /// <summary>
        /// For from 1, to 5, outOf 10, the stack text is formatted with "1", "5" and "10"; once to
        /// equals outOf, the plain sync text returns.
        /// </summary>
        private void SimpleSynchronizationService_OnStackProgressChanged(int from, int to, int outOf)
        {
            if (to == outOf)
            {
                // Dispatcher.Invoke runs the update on the UI thread and waits until it finishes.
                this.Dispatcher.Invoke(new Action(() =>
                {
                    tblSync.Text = this.FindResource("SynchronizationWindowSyncText").ToString();
                }));
            }
            else
            {
                this.Dispatcher.Invoke(new Action(() =>
                {
                    tblSync.Text = string.Format(this.FindResource("SynchronizationWindowStackText").ToString(),
                        from.ToString(), to.ToString(), outOf.ToString());
                }));
            }
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Exceptions thrown by SynchronizeData arrive here as e.Error.
            if (e.Error == null)
            {
                // On success the window closes before the message appears; on failure it stays
                // open behind the error.
                this.Close();
                MessageBox.Show(this.FindResource("SynchronizationSuccess").ToString());
            }
            else
            {
                MessageBox.Show(ErrorPresenter.CreateMessage(this.FindResource("SynchronizationFail").ToString(), e.Error), this.FindResource("Error").ToString());
            }
        }
        #endregion
    }
}
