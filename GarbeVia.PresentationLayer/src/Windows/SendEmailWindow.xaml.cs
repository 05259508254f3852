/*
 * Emails an order's exports. The addresses typed by the user are split, each is checked against a
 * pattern, and the user confirms the list. A MailMessage is then built with a Bcc to the regional
 * manager and one attachment for each checked export, each taken from IOrderService as a
 * name/bytes pair. The message goes to a SynchronizationWindow for sending. While the exports are
 * generated, a wait window runs on its own STA thread, and a ManualResetEvent tells the closing
 * code when that window exists. Order must be set before the window loads, because the load
 * handler reads it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using GarbeVia.BusinessLayer;
using AppContext = GarbeVia.BusinessLayer.AppContext;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Services;
using System.Text.RegularExpressions;
using System.Net.Mail;
using System.Threading;
using System.Windows.Media.Animation;
using GarbeVia.PresentationLayer.Windows;

namespace GarbeVia.PresentationLayer.Windows
{
    /// <summary>
    /// Interaction logic for SendEmailWindow.xaml
    /// </summary>
    public partial class SendEmailWindow
    {
        /// <summary>
        /// Thread that owns the wait window and runs its modal message loop.
        /// </summary>
        private Thread loaderThread;
        private WaitWindow waitWindow;
        /// <summary>
        /// Signalled once waitWindow is assigned or its creation fails, so HideWaitingWindow does
        /// not try to close a window that does not exist yet.
        /// </summary>
        private readonly ManualResetEvent waitWindowCreated = new ManualResetEvent(false);

        public SendEmailWindow()
        {
            InitializeComponent();

            // The two Projectant XLS boxes are hidden for a logged-in non-beta user; with no user
            // they stay visible.
            if (AppContext.Current.User != null && !AppContext.Current.User.IsBetaUser)
            {
                chxAttachementXLSProjectant.Visibility = Visibility.Collapsed;
                chxAttachementXLSProjectant2000.Visibility = Visibility.Collapsed;
            }
        }

        #region Public Properties

        private Order order;
        public Order Order
        {
            get { return order; }
            set
            {
                order = value;
            }
        }

        #endregion

        private void ShowWaitingWindow()
        {
            try
            {
                if (loaderThread != null && loaderThread.ThreadState == System.Threading.ThreadState.Running)
                {
                    try
                    {
                        return;
                    }
                    catch
                    {
                    }
                }

                // Clears the old window reference and the signal before a new loader thread
                // starts.
                waitWindow = null;
                waitWindowCreated.Reset();

                loaderThread = new Thread(delegate(object state)
                {
                    try
                    {
                        // The window is built on the loader thread so it gets that thread's
                        // dispatcher; ShowDialog keeps the thread alive until the window closes.
                        waitWindow = new WaitWindow();
                        waitWindowCreated.Set();
                        waitWindow.ShowDialog();
                    }
                    catch
                    {
                        // Signals on failure too, so the wait in HideWaitingWindow always returns.
                        waitWindowCreated.Set();
                    }
                });

                try
                {
                    // WPF windows need an STA thread, and the apartment state can only be set
                    // before Start.
                    loaderThread.SetApartmentState(ApartmentState.STA);
                    loaderThread.Start();
                }
                catch
                {
                }
            }
            catch
            {
            }
        }

        private void HideWaitingWindow()
        {
            try
            {
                if (loaderThread != null && loaderThread.IsAlive)
                {
                    // Blocks without a timeout until the window exists or its creation has failed.
                    waitWindowCreated.WaitOne();
                    if (waitWindow != null)
                        waitWindow.Dispatcher.Invoke(new Action(() => waitWindow.Close()));
                }

                loaderThread = null;
            }
            catch
            {
            }
        }

        private static bool isEmail(string inputEmail)
        {
            var strRegex = @"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}" +
                    @"\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\" +
                    @".)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";
            var re = new Regex(strRegex);
            if (re.IsMatch(inputEmail))
                return (true);
            else
                return (false);
        }

        private void btnSend_Click(object sender, RoutedEventArgs e)
        {
            string[] recipients = tbAddress.Text.Split(new[] { " ", ",", ";" }, StringSplitOptions.RemoveEmptyEntries);

            try
            {
                var email = new MailMessage();

                var adrs = string.Empty;

                foreach (var recipient in recipients)
                {
                    // Each invalid address gets its own message box and is skipped; the rest are
                    // still used, and if all are invalid the confirmation shows no addresses.
                    if (isEmail(recipient))
                    {
                        email.To.Add(recipient);
                        adrs += "\n\n" + recipient;
                    }
                    else
                        MessageBox.Show(recipient + ":\n\n" + FindResource("SendEmailWindowErrorAddress"));
                }

                // Lists the accepted addresses, each preceded by two newlines; choosing No returns
                // without closing this window.
                var res = MessageBox.Show(FindResource("SendEmailWindowAddresses") + adrs, string.Empty, MessageBoxButton.YesNo);

                if (res == MessageBoxResult.Yes)
                {
                    // Shown before the exports are generated, because generating them is the slow
                    // part.
                    ShowWaitingWindow();
                    
                    // The Bcc goes to the custom manager address when the order uses one, and to
                    // the default regional manager otherwise.
                    email.Bcc.Add(Order.UseCustomRegionalManager ? Order.CustomRegionalManagerEmail : Order.BetaRegionalManager.Email);

                    email.Subject = string.Format(FindResource("SendEmailWindowOrder").ToString(), Order.OrderNumber);
                    email.Body = tbBody.Text;
                    
                    // One name/bytes pair for each checked box, in the order of the checks below.
                    var att = new List<KeyValuePair<string, byte[]>>();
                    
                    // The extra argument is a localized resource string; the basic investor PDF
                    // passes null.
                    if (chxAttachementPDFInvestor.IsChecked.GetValueOrDefault(false))
                        att.Add(ServicesRepository.Current.GetService<IOrderService>().GetExport(Order, ExportTypes.InvestorPdf, null));

                    if (chxAttachementXLSInvestor.IsChecked.GetValueOrDefault(false))
                        att.Add(ServicesRepository.Current.GetService<IOrderService>().GetExport(Order, ExportTypes.InvestorXls, (string)TryFindResource("WizardContactInvestor")));

                    if (chxAttachementXLSProjectant.IsChecked.GetValueOrDefault(false))
                        att.Add(ServicesRepository.Current.GetService<IOrderService>().GetExport(Order, ExportTypes.ProjectantXls, (string)TryFindResource("Projectant")));

                    if (chxAttachementXLSRoofer.IsChecked.GetValueOrDefault(false))
                        att.Add(ServicesRepository.Current.GetService<IOrderService>().GetExport(Order, ExportTypes.RooferXls, (string)TryFindResource("Roofer")));

                    if (chxAttachementXLSRoofer2000.IsChecked.GetValueOrDefault(false))
                        att.Add(ServicesRepository.Current.GetService<IOrderService>().GetExport(Order, ExportTypes.RooferXls2000, (string)TryFindResource("Roofer")));

                    if (chxAttachementXLSProjectant2000.IsChecked.GetValueOrDefault(false))
                        att.Add(ServicesRepository.Current.GetService<IOrderService>().GetExport(Order, ExportTypes.ProjectantXls2000, (string)TryFindResource("Projectant")));

                    if (chxAttachementXLSInvestor2000.IsChecked.GetValueOrDefault(false))
                        att.Add(ServicesRepository.Current.GetService<IOrderService>().GetExport(Order, ExportTypes.InvestorXls2000, (string)TryFindResource("WizardContactInvestor")));

                    if (chxAttachementPDFInvestorExtended.IsChecked.GetValueOrDefault(false))
                        att.Add(ServicesRepository.Current.GetService<IOrderService>().GetExport(Order, ExportTypes.InvestorPdfExtended, (string)TryFindResource("WizardContactInvestor")));

                    // The message and attachments are handed over with SendEmail set; sending
                    // happens in that window.
                    var t = new SynchronizationWindow { SendEmail = true, Email = email, EmailAttachement = att };

                    // Hidden before the modal dialog opens so the wait window does not stay on top
                    // of it.
                    HideWaitingWindow();

                    t.ShowDialog();
                }
                else
                    return;
            }
            catch (Exception ex)
            {
                // Any failure while building the message or exports closes the wait window and
                // shows the error, then execution falls through to Close.
                HideWaitingWindow();
                MessageBox.Show(FindResource("SendEmailWindowErrorSend") + "\n\n" + ex.Message);
            }

            // Reached after the send dialog closes or after an error, but not after No.
            Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Pre-fills valid sponsor, projectant and investor addresses, each followed by "; ",
            // which the split in btnSend_Click removes again; the sponsor's address replaces any
            // text, and the others are appended.
            if (!string.IsNullOrWhiteSpace(Order.Sponsor.Email) && isEmail(Order.Sponsor.Email))
                tbAddress.Text = Order.Sponsor.Email + "; ";

            if (Order.Projectant != null && !string.IsNullOrWhiteSpace(Order.Projectant.Email) && isEmail(Order.Projectant.Email))
                tbAddress.Text += Order.Projectant.Email + "; ";

            if ((Order.Investor != null) && !string.IsNullOrWhiteSpace(Order.Investor.Email) && isEmail(Order.Investor.Email))
                tbAddress.Text += Order.Investor.Email + "; ";

            tbAddress.Focus();
        }
    }
}
