/*
 * Final wizard page that offers the actions available on a finished order: export to Excel, save
 * an order file, save or view the investor PDF, send it by email, place the order, and publish it
 * to the database. The host must set Order and WizardWindow before the handlers run, because every
 * handler reads Order and the publish logic writes to WizardWindow. Most actions hand Order to the
 * IOrderService taken from ServicesRepository and show failures in a message box. Placing the
 * order runs on a BackgroundWorker whose completion handler closes the progress window kept in a
 * field. The publish button and WizardWindow.CanPublish are switched off by BtnPublishClick and
 * switched back on by CanReturn.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using GarbeVia.BusinessLayer;
using AppContext = GarbeVia.BusinessLayer.AppContext;
using GarbeVia.BusinessLayer.Repositories;
using System.Windows.Media.TextFormatting;
using System.IO;
using GarbeVia.BusinessLayer.Services;

using System.Windows.Threading;

using GarbeVia.PresentationLayer.Converters;
using GarbeVia.PresentationLayer.Windows;
using GarbeVia.PresentationLayer.Components.Menus;
using System.Diagnostics;


namespace GarbeVia.PresentationLayer.Components.WizardPages.WizardBase
{
	public partial class FinalOrderOptions : UserControl, IWizardPage
	{
        /// <summary>
        /// Progress window opened by btnPlaceOrder_Click and closed by
        /// orderWorker_RunWorkerCompleted; it is kept in a field so the completion handler can
        /// reach it.
        /// </summary>
        MakeOrderWindow makeOrderWindow;

		public FinalOrderOptions()
		{
			this.InitializeComponent();
		}

		public bool CanContinue
		{
			get { return true; }
		}

		public bool CanReturn
		{
            get 
            {
                // Reading this property re-enables publishing, undoing the disable left in place
                // by a successful BtnPublishClick.
                btnSyncToDatabase.IsEnabled = true;
                WizardWindow.CanPublish = true;
                return true;
            }
		}

		public bool IsFilledProperly()
		{
			return true;
		}

		public void PageRefresh()
		{
            
		}

		public void PagePreparation()
		{
            // With no signed-in user, the order group, email and publish controls are removed from
            // the layout.
            if (AppContext.Current.User == null)
            {
                grbOrder.Visibility = Visibility.Collapsed;
                btnSendEmail.Visibility = Visibility.Collapsed;
                btnSyncToDatabase.Visibility = Visibility.Collapsed;
                PublishText.Visibility = Visibility.Collapsed;
            }

            // This check is separate from the user check, so both can apply. Hidden keeps the
            // layout space of the other group, while Collapsed releases it.
            if (WizardWindow.IsOrderLoadedFromFile)
            {
                grbOthers.Visibility = Visibility.Hidden;
                btnSyncToDatabase.Visibility = Visibility.Collapsed;
                PublishText.Visibility = Visibility.Collapsed;
            }
		}

        private Order order;

		public Order Order { get { return this.order; } set { this.order = value; } }

		public List<IEssentialRow> EssentialRows
		{
			get
			{
                return new List<IEssentialRow>();
			}
		}


		private Wizard wizardWindow;

		public Wizard WizardWindow { get { return this.wizardWindow; } set { this.wizardWindow = value; } }


        private void BtnExportExcelClick(object sender, RoutedEventArgs e)
		{
			try
			{
				ExportXlsWindow window = new ExportXlsWindow{ Order = this.Order };
				window.ShowDialog();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}


        /// <summary>
        /// FindResource throws when a key is missing, and the outer catch discards that and any
        /// dialog failure without a message. Only failures of SaveFile itself are reported.
        /// </summary>
        private void BtnSaveFileClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var sfd = new System.Windows.Forms.SaveFileDialog();

                sfd.DefaultExt = ".garbevia";
                // The resource string is used as a WinForms filter, so it must be in the
                // "description|pattern" form.
                string filter = this.FindResource("FinalizationGarbeviaDocuments").ToString();
                sfd.Filter = filter;
                // The suggested file name is the order number. DefaultExt is added when the user
                // types no extension.
                sfd.FileName = this.Order.OrderNumber;

                if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    try
                    {
                        ServicesRepository.Current.GetService<IOrderService>().SaveFile(Order, sfd.FileName);
                    }
                    catch (Exception ex)
                    {
                        string message = this.FindResource("FinalizationGarbeviaSavingError") + "\n \n \n"
                            + this.FindResource("FinalizationGarbeviaSavingErrorDescription") + "\n"
                            + ex.Message;

                        MessageBox.Show(message, this.FindResource("FinalizationGarbeviaSavingErrorHeader").ToString(), MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                }
            }
            catch
            { }
        }


        /// <summary>
        /// The current wizard is closed before a fresh one opens. Nothing happens when no wizard is
        /// attached.
        /// </summary>
        private void NewWizardClick(object sender, RoutedEventArgs e)
		{
            if (WizardWindow != null)
            {
                WizardWindow.Close();
                new Wizard().Show();
            }
		}

        private void ApplicationExit(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                System.Windows.Application.Current.Shutdown();
            }
            catch
            { }
        }

        /// <summary>
        /// The waiting window appears only after the user confirms a file name. It is hidden after
        /// the try/catch, so it closes after both success and a reported failure.
        /// </summary>
        private void btnSavePdf_Click(object sender, RoutedEventArgs e)
        {
            var sfd = new System.Windows.Forms.SaveFileDialog();

            sfd.DefaultExt = ".pdf";
            string filter = this.FindResource("FinalizationPdfDocuments").ToString();
            sfd.Filter = filter;
            sfd.FileName = this.Order.OrderNumber;

            if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                HomeScreenWide homeScreenWide = new HomeScreenWide();
                homeScreenWide.ShowWaitingWindow();

                try
                {
                    ServicesRepository.Current.GetService<IOrderService>().ExportInvestorPdf(Order, sfd.FileName);
                }
                catch (Exception ex)
                {
                    string message = this.FindResource("FinalizationPdfSavingError") + "\n \n \n"
                        + this.FindResource("FinalizationPdfSavingErrorDescription") + "\n"
                        + ex.Message;

                    MessageBox.Show(message, this.FindResource("FinalizationPdfSavingErrorHeader").ToString(), MessageBoxButton.OK, MessageBoxImage.Hand);
                }

                homeScreenWide.HideWaitingWindow();
            }
        }


        private void btnView_Click(object sender, RoutedEventArgs e)
        {
            HomeScreenWide homeScreenWide = new HomeScreenWide();
            homeScreenWide.ShowWaitingWindow();

            try
            {
                // A new GUID file name under the profile directory is used on each click, so
                // repeated views never overwrite an earlier file.
                string tempPath = GarbeVia.BusinessLayer.Settings.DefaultApplicationProfilePath + "\\" + Guid.NewGuid().ToString() +".pdf";
                ServicesRepository.Current.GetService<IOrderService>().ExportInvestorPdf(Order, tempPath);
                // Opens the PDF with the shell's associated viewer. The message below covers both
                // an export failure and a viewer launch failure.
                Process.Start(tempPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this.FindResource("FinalOrderOptionsAdobeRunFailed") + "\n\n" + ex.Message);
            }
            

            homeScreenWide.HideWaitingWindow();
        }




        private void btnSendEmail_Click(object sender, RoutedEventArgs e)
        {
            SendEmailWindow window = new SendEmailWindow{ Order = this.Order };
            window.ShowDialog();
        }



        /// <summary>
        /// This catch covers only the confirmation and the worker setup. Exceptions thrown inside
        /// orderWorker_DoWork arrive in orderWorker_RunWorkerCompleted as e.Error.
        /// </summary>
        private void btnPlaceOrder_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MessageBoxResult result = MessageBox.Show(this.FindResource("FinalOrderOptionsMakeOrderQuestion").ToString(), string.Empty, MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (result == MessageBoxResult.Yes)
                {

                    this.makeOrderWindow = new MakeOrderWindow();
                    // The window is shown modeless so the UI thread stays free while the worker
                    // runs.
                    this.makeOrderWindow.Show();
                    var orderWorker = new System.ComponentModel.BackgroundWorker();
                    orderWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.orderWorker_DoWork);
                    orderWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.orderWorker_RunWorkerCompleted);
                    orderWorker.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this.FindResource("FinalOrderOptionsMakeOrderFailed") + "\n\n" + ex.Message);
            }
        }


        /// <summary>
        /// Runs on a worker thread. The roofer spreadsheet is written to a GUID-named temporary
        /// .xls file, read back as bytes, and sent with the subject and body through BetaService.
        /// </summary>
        private void orderWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            string xlsTemp = BusinessLayer.Settings.DefaultApplicationProfilePath + "\\" + Guid.NewGuid().ToString() + ".xls";
            ServicesRepository.Current.GetService<IOrderService>().ExportRooferXls(Order, xlsTemp, false);

            // FindResource belongs to the UI element, so the subject and body are fetched through
            // Dispatcher.Invoke. The subject resource is a format string whose {0} receives the
            // order number.
            string subject = (string)this.Dispatcher.Invoke(DispatcherPriority.Normal, new Func<string>(() => string.Format(this.FindResource("FinalOrderOptionsMakeOrderSubject").ToString(), Order.OrderNumber)));
            string body = (string)this.Dispatcher.Invoke(DispatcherPriority.Normal, new Func<string>(() => this.FindResource("FinalOrderOptionsMakeOrderBody").ToString()));
            byte[] content = System.IO.File.ReadAllBytes(xlsTemp);

            AppContext.Current.BetaService.SendOrder(subject, body, content);
        }


        /// <summary>
        /// Raised on the thread that started the worker, here the UI thread, so closing the window
        /// and showing message boxes is allowed.
        /// </summary>
        private void orderWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            this.makeOrderWindow.Close();
            if (e.Error == null)
            {
                MessageBox.Show(this.FindResource("FinalOrderOptionsMakeOrderFinished").ToString(), string.Empty, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else
            {
                MessageBox.Show(this.FindResource("FinalOrderOptionsMakeOrderFailed") + "\n\n" + e.Error.Message);
            }
        }

        private void BtnPublishClick(object sender, RoutedEventArgs e)
        {
            // Publishing is disabled before the save so it cannot start a second time. After
            // success it stays off until CanReturn is read.
            btnSyncToDatabase.IsEnabled = false;
            WizardWindow.CanPublish = false;

            try
            {
                IOrderService orderService = ServicesRepository.Current.GetService<IOrderService>();
                orderService.SaveOrderIntoDatabase(Order);

                // After the order is saved, a silent synchronization dialog runs modally.
                new SynchronizationWindow{Silent = true}.ShowDialog();
            }
            catch
            {
                // On any failure, publishing is re-enabled so the user can retry. The exception
                // text is not shown.
                btnSyncToDatabase.IsEnabled = true;
                WizardWindow.CanPublish = true;
            }
        }

        /// <summary>
        /// Same flow as btnSavePdf_Click, but it writes the extended investor PDF.
        /// </summary>
        private void btnSavePdf2_Click(object sender, RoutedEventArgs e)
        {
            var sfd = new System.Windows.Forms.SaveFileDialog();

            sfd.DefaultExt = ".pdf";
            string filter = this.FindResource("FinalizationPdfDocuments").ToString();
            sfd.Filter = filter;
            sfd.FileName = this.Order.OrderNumber;

            if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                HomeScreenWide homeScreenWide = new HomeScreenWide();
                homeScreenWide.ShowWaitingWindow();

                try
                {
                    ServicesRepository.Current.GetService<IOrderService>().ExportInvestorPdfExtended(Order, sfd.FileName);
                }
                catch (Exception ex)
                {
                    string message = this.FindResource("FinalizationPdfSavingError") + "\n \n \n"
                        + this.FindResource("FinalizationPdfSavingErrorDescription") + "\n"
                        + ex.Message;

                    MessageBox.Show(message, this.FindResource("FinalizationPdfSavingErrorHeader").ToString(), MessageBoxButton.OK, MessageBoxImage.Hand);
                }

                homeScreenWide.HideWaitingWindow();
            }
        }
    }
}
