/*
 * Shows stored documents and, for a logged-in user, beta orders in two grids, and lets the user
 * download, upload and delete documents, import orders from files, delete orders, filter and
 * export the order list, and accept or discard edits to order metadata. The static converter and
 * the Yes/No texts are set in the constructor and read by the helper lambdas, which feed both the
 * column filters and the Excel export. BetaOrderColumnIdToValueConverter.CurrentIndex is set back
 * to 0 whenever the order grid is reloaded, sorted or re-filtered. Closing the window always runs
 * the revert logic, which reloads order metadata from the store unless the last accept succeeded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interactivity;
using System.IO;

using Microsoft.Win32;
using System.Threading;
using System.Windows.Threading;

using GarbeVia.BusinessLayer;
using AppContext = GarbeVia.BusinessLayer.AppContext;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.PresentationLayer.Converters;
using GarbeVia.PresentationLayer.Components;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.BusinessLayer.Services;
using System.Data.Entity.Core.Objects;
using System.Data.Entity;
using GarbeVia.BusinessLayer.Exceptions;

namespace GarbeVia.PresentationLayer.Windows
{
	/// <summary>
	/// Interaction logic for DataManagementWindow.xaml
	/// </summary>
	public partial class DataManagementWindow : Window
	{
		/// <summary>
		/// Shared by every instance; assigned in the constructor, so the helper lambdas below that
		/// call it must not run before a window has been constructed. The third argument names the
		/// lookup kind, such as "buildingType" or "country".
		/// </summary>
		static BetaOrderColumnIdToValueConverter converter;

		/// <summary>
		/// Localized texts for IsPaid, read by the "provision" helper and refreshed each time a
		/// window is constructed.
		/// </summary>
		static String Yes;
		static String No;

		/// <summary>
		/// Maps a column key to a function giving the display value of a BetaOrderMetadata row.
		/// Thirteen entries back the filter controls; "provision" has no filter and is used only by
		/// the export. The export pairs these values with the grid's columns by position, so the
		/// order and count of entries need to line up with the grid's columns.
		/// </summary>
		readonly Dictionary<string, PropertyHelper> helpers = new Dictionary<string, PropertyHelper>
		{
			{ "date", new PropertyHelper(item => string.Format("{0:d}", ((BetaOrderMetadata)item).DateAdded)) },
			{ "number", new PropertyHelper(item => ((BetaOrderMetadata)item).OrderNumber) },
			{ "building", new PropertyHelper(item => converter.Convert(((BetaOrderMetadata)item).BuildingTypeId, null, "buildingType", null)) },
			{ "location", new PropertyHelper(item => ((BetaOrderMetadata)item).BuildingLocation) },
			{ "region", new PropertyHelper(item => converter.Convert(((BetaOrderMetadata)item).BetaRegionId, null, "regionNumber", null)) },
			{ "family", new PropertyHelper(item => converter.Convert(((BetaOrderMetadata)item).ProductFamilyId, null, "productFamily", null)) },
			{ "area", new PropertyHelper(item => ((BetaOrderMetadata)item).TotalArea) },
			{ "sponsor", new PropertyHelper(item => ((BetaOrderMetadata)item).Customer) },
			{ "investor", new PropertyHelper(item => ((BetaOrderMetadata)item).Investor) },
			{ "projectant", new PropertyHelper(item => converter.Convert(((BetaOrderMetadata)item).ProjectantId, null, "projectant", null)) },
			{ "provision", new PropertyHelper(item => ((BetaOrderMetadata)item).IsPaid ? Yes : No) },
			{ "user", new PropertyHelper(item => converter.Convert(((BetaOrderMetadata)item).UserId, null, "userId", null)) },
			{ "company", new PropertyHelper(item => ((BetaOrderMetadata)item).CompanyName) },
			{ "country", new PropertyHelper(item => converter.Convert(((BetaOrderMetadata)item).BetaCountryId, null, "country", null)) }
		};

		/// <summary>
		/// Assigned at the end of the constructor, so it is null until then;
		/// cbxProvisionFilter_SelectionChanged checks for that.
		/// </summary>
		private PredicateHelper predicateHelper;

		public DataManagementWindow()
		{
			InitializeComponent();

			// Resources are looked up after InitializeComponent so the window's resource tree is
			// available.
			Yes = this.TryFindResource("Yes").ToString();
			No = this.TryFindResource("No").ToString();

			converter = this.TryFindResource("BetaOrderColumnIdToValueConverter") as BetaOrderColumnIdToValueConverter;

			filterDate.PropertyHelper = helpers["date"];
			filterOrderNumber.PropertyHelper = helpers["number"];
			filterBuildingType.PropertyHelper = helpers["building"];
			filterBuildingName.PropertyHelper = helpers["location"];
			filterBuildingRegion.PropertyHelper = helpers["region"];
			filterBrickType.PropertyHelper = helpers["family"];
			filterArea.PropertyHelper = helpers["area"];
			filterProjectant.PropertyHelper = helpers["projectant"];
			filterRozpoctar.PropertyHelper = helpers["user"];
			filterCompany.PropertyHelper = helpers["company"];
			filterCountry.PropertyHelper = helpers["country"];
			filterSponsor.PropertyHelper = helpers["sponsor"];
			filterInvestor.PropertyHelper = helpers["investor"];

			// Combines ProvisionPredicate with the thirteen column filters into the filtering
			// applied to grdOrders.
			predicateHelper = new PredicateHelper(
				grdOrders, 
				new List<Predicate<object>>() { ProvisionPredicate },
				filterDate, 
				filterOrderNumber, 
				filterBuildingType, 
				filterBuildingName, 
				filterBuildingRegion, 
				filterBrickType, 
				filterArea, 
				filterProjectant, 
				filterRozpoctar, 
				filterCountry, 
				filterCompany, 
				filterSponsor, 
				filterInvestor);

			// After each re-filter the visible rows change, so the converter's CurrentIndex is set
			// back to 0, the same as on reload and sort.
			predicateHelper.PredicateRevalidated += () => BetaOrderColumnIdToValueConverter.CurrentIndex = 0;
		}

		/// <summary>
		/// Combo box index 0 shows all rows, 1 only paid orders, and any other index only unpaid
		/// ones; items that are not BetaOrderMetadata are hidden unless index is 0.
		/// </summary>
		private bool ProvisionPredicate(object o)
		{
			if (cbxProvisionFilter.SelectedIndex == 0) return true;

			BetaOrderMetadata order = o as BetaOrderMetadata;
			if (order == null) return false;

			if (cbxProvisionFilter.SelectedIndex == 1) return order.IsPaid;

			return !order.IsPaid;
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			BetaOrderColumnIdToValueConverter.CurrentIndex = 0;

			// Documents
			grdDocuments.ItemsSource = ServicesRepository.Current.GetService<IDocumentService>().GetAllMetadata();

			// Orders
			if (AppContext.Current.User != null)
			{
				grdOrders.ItemsSource = ServicesRepository.Current.GetService<IOrderService>().GetAllBetaOrdersFromDatabase();
			}
			else
			{
				// Don't display these orders
				tabOrders.Visibility = System.Windows.Visibility.Hidden;
			}

			// Only beta users may upload or delete documents; reading a document stays available
			// to everyone.
			if (AppContext.Current.User == null || !AppContext.Current.User.IsBetaUser)
			{
				btnUploadDocument.Visibility = System.Windows.Visibility.Collapsed;
				btnDeleteDocument.Visibility = System.Windows.Visibility.Collapsed;
			}
		}

		private void btnAccept_Click(object sender, RoutedEventArgs e)
		{

		}
		/// <summary>
		/// Thread that owns the wait window; it is set here and cleared by HideWaitingWindow so the
		/// next call starts a fresh thread.
		/// </summary>
		private Thread loaderThread = null;

		/// <summary>
		/// Shows waiting window for long process
		/// </summary>
		public void ShowWaitingWindow()
		{
			try
			{
				// Don't try to start thread if window is already displayed
				if (loaderThread != null && loaderThread.ThreadState == System.Threading.ThreadState.Running)
				{
					return;
				}
				// It has to be run in separeted thread
				loaderThread = new Thread(delegate(object state)
				{
					try
					{
						// Make window
						waitWindow = new WaitWindow();
						waitWindow.ShowDialog();
					}
					catch
					{
						// Ignore this exception
					}
				});


				try
				{
					loaderThread.SetApartmentState(ApartmentState.STA);
					loaderThread.Start();
				}
				catch
				{
					// Ignore this exception
				}
			}
			catch
			{
				// Ignore this exception
			}
		}

		// Window for waiting display
		private WaitWindow waitWindow;

		/// <summary>
		/// Hides waiting window
		/// </summary>
		public void HideWaitingWindow()
		{
			try
			{
				// Wait until the loader thread has created the window
				while (waitWindow == null && loaderThread.IsAlive)
				{
					Thread.Sleep(10);
				}
				// Check if state is Running
				if (loaderThread.ThreadState == System.Threading.ThreadState.Running)
				{
					// Execute closing on dispatcher thread
					waitWindow.Dispatcher.Invoke(new Action(delegate
					{
						waitWindow.Close();
					}), DispatcherPriority.Normal, null);
				}
				loaderThread = null;
				waitWindow = null;
			}
			catch
			{
				// Ignore this exception
			}
		}

		/// <summary>
		/// Imports an order file into the database: a failed load shows an error and leaves
		/// loadedOrder null, so nothing is saved and the grid is not reloaded.
		/// </summary>
		private void btnUpload_Click(object sender, RoutedEventArgs e)
		{
			using (var dialog = new System.Windows.Forms.OpenFileDialog())
			{
				// Ask user to choose file
				dialog.Filter = this.FindResource("FinalizationGarbeviaDocuments").ToString();
				if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					// Open order
					var orderSvc = ServicesRepository.Current.GetService<IOrderService>();
					Order loadedOrder = null;
					try
					{
						// Try to open
						loadedOrder = orderSvc.LoadFile(dialog.FileName, false);

						// Order will behave like BetaOrder
						loadedOrder.ManualUnitCounts = true;
					}
					catch (IncompatibleVersionException)
					{
						// Couldn't load because of app version
						System.Windows.MessageBox.Show(
							this.FindResource("WizardIncompatibleOrder").ToString(),
							this.FindResource("Error").ToString(),
							MessageBoxButton.OK,
							MessageBoxImage.Error);
					}
					catch (Exception er)
					{
						// Unknow reasons...
						System.Windows.MessageBox.Show(
							String.Format("{0}\n\n\n{1}\n{2}", this.FindResource("WizardErrorOpeningOrder").ToString(), this.FindResource("ErrorDescription").ToString(), er.Message),
							this.FindResource("Error").ToString(),
							MessageBoxButton.OK,
							MessageBoxImage.Error);
					}

					// Check if order was loaded
					if (loadedOrder != null)
					{
						// Save order to database
						orderSvc.SaveOrderIntoDatabase(loadedOrder);

						// Reload in case of sort order has changed
						BetaOrderColumnIdToValueConverter.CurrentIndex = 0;

						// Reload list
						grdOrders.ItemsSource = orderSvc.GetAllBetaOrdersFromDatabase();
					}
				}
			}
		}

		/// <summary>
		/// Deletes the selected order metadata, then reloads the grid from the database; nothing
		/// happens when no row is selected.
		/// </summary>
		private void btnDeleteOrder_Click(object sender, RoutedEventArgs e)
		{
			if (grdOrders.SelectedItem != null)
			{
				// Delete order from database
				ServicesRepository.Current.GetService<IOrderService>().DeleteBetaOrderFromDatabase((BetaOrderMetadata)grdOrders.SelectedItem);

				BetaOrderColumnIdToValueConverter.CurrentIndex = 0;

				// Reload list
				grdOrders.ItemsSource = ServicesRepository.Current.GetService<IOrderService>().GetAllBetaOrdersFromDatabase();
			}
		}

		private void btnReadDocument_Click(object sender, RoutedEventArgs e)
		{
			if (grdDocuments.SelectedItem != null)
			{
				try
				{
					// Only the file name part of the stored name is kept, and the content is
					// written into the application profile folder, replacing any file of the same
					// name, then opened with the shell's default program.
					string fileName = Path.GetFileName(((DocumentMetadata)grdDocuments.SelectedItem).Name);
					string filePath = Settings.DefaultApplicationProfilePath + "\\" + fileName;
					File.WriteAllBytes(filePath, ((DocumentMetadata)grdDocuments.SelectedItem).Document.Content);
					Process.Start(filePath);
				}
				catch(Exception er)
				{
					MessageBox.Show(this.FindResource("Error") + ":\n\n" + er.Message);
				}
			}
		}

		/// <summary>
		/// Creates a document holding the chosen file's bytes and one metadata entry, saves it and
		/// reloads the document grid; any failure is reported and the grid is left as it was.
		/// </summary>
		private void btnUploadDocument_Click(object sender, RoutedEventArgs e)
		{
			// Choose file
			System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
			dialog.Title = this.FindResource("DataManagementWindowUploadDocumentFileDialogTitle").ToString();

			if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// Get service
				var docSvc = ServicesRepository.Current.GetService<IDocumentService>();
				try
				{
					// Create empty document
					var doc = docSvc.Create();

					// Get file content
					doc.Content = File.ReadAllBytes(dialog.FileName);

					// Add new metadata
					var metaData = ObjectFactory.Default.CreateObject<DocumentMetadata>();
					// The metadata takes the document's Id as it stands before Save, its byte
					// length and the file name without its folder.
					metaData.DocumentId = doc.Id;
					metaData.Length = doc.Content.Length;
					metaData.Name = new System.IO.FileInfo(dialog.FileName).Name;
					doc.DocumentMetadata.Add(metaData);

					// Save document
					docSvc.Save(doc);

					// Update GUI
					grdDocuments.ItemsSource = docSvc.GetAllMetadata();
				}
				catch(Exception er)
				{
					MessageBox.Show(
						String.Format("{0}\n\n{1}", this.FindResource("DataManagementWindowUploadDocumentError"), er.Message),
						this.FindResource("Error").ToString(),
						MessageBoxButton.OK,
						MessageBoxImage.Error);
				}
			}
		}

		private void btnDeleteDocument_Click(object sender, RoutedEventArgs e)
		{
			DocumentMetadata metaData = grdDocuments.SelectedItem as DocumentMetadata;
			if (metaData != null)
			{
				// Get service
				var docSvc = ServicesRepository.Current.GetService<IDocumentService>();
				docSvc.DeleteDocument(metaData);
			}
			// The grid is reloaded even when no row was selected.
			grdDocuments.ItemsSource = ServicesRepository.Current.GetService<IDocumentService>().GetAllMetadata();
		}

		/// <summary>
		/// Sorting reorders the rows, so the converter index restarts at 0.
		/// </summary>
		private void grdOrders_Sorting(object sender, DataGridSortingEventArgs e)
		{
			BetaOrderColumnIdToValueConverter.CurrentIndex = 0;
		}

		/// <summary>
		/// Set when the user accepts and cleared if saving fails; BtnOrderRevertClick reads it to
		/// skip discarding changes that were just saved.
		/// </summary>
		bool Accepted { get; set; }

		private void BtnOrderAcceptClick(object sender, RoutedEventArgs e)
		{
			try
			{
				Accepted = true;

				// For every modified BetaOrderMetadata, LastChange on the context entity with the
				// same BetaOrderId is set one second after the last orders download date; for
				// example, a download date of 10:00:00 gives 10:00:01, strictly later than that
				// date.
				foreach (var item in AppContext.Current.DataContext.ObjectStateManager.GetObjectStateEntries(EntityState.Modified))
				{
					if (item.Entity is BetaOrderMetadata)
					{
						BetaOrderMetadata original = AppContext.Current.DataContext.BetaOrderMetadatas.FirstOrDefault(bom => bom.BetaOrderId == ((BetaOrderMetadata)item.Entity).BetaOrderId);
						original.LastChange = Settings.DefaultSettings.LastOrdersDownloadDate.AddSeconds(1);
					}
				}
				AppContext.Current.DataContext.SaveChanges();
				// Closing raises Window_Closing, which calls the revert logic; because Accepted is
				// true, the saved state is not refreshed away.
				this.Close();
			}
			catch (Exception)
			{
				Accepted = false;
				System.Windows.MessageBox.Show(
						this.TryFindResource("DataManagementWindowSavingFailed").ToString(),
						this.TryFindResource("SoftwareName").ToString(),
						MessageBoxButton.OK,
						MessageBoxImage.Error);
			}
		}

		private void BtnOrderRevertClick(object sender, RoutedEventArgs e)
		{
			// Unless the last accept succeeded, all BetaOrderMetadata entities are reloaded with
			// StoreWins, discarding unsaved grid edits.
			if (!Accepted) AppContext.Current.DataContext.Refresh(RefreshMode.StoreWins, AppContext.Current.DataContext.BetaOrderMetadatas);

			// Window_Closing passes null, so Close is not called again from inside the Closing
			// handler.
			if (e != null) Close();
		}

		private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			BtnOrderRevertClick(null, null);
		}

		/// <summary>
		/// Builds a table with one column per grid header and one row per item in grdOrders.Items,
		/// which follow the grid's current filtering and sorting, then writes it as .xls to the
		/// chosen file; cancelling the dialog discards the table.
		/// </summary>
		private void BtnExportClick(object sender, RoutedEventArgs e)
		{
			DataTable table = new DataTable(this.TryFindResource("OrderExport").ToString());
			table.Columns.AddRange(GetColumns(grdOrders).ToArray());

			foreach (var item in grdOrders.Items)
			{
				table.Rows.Add(helpers.Select(propertyHelper => GetText(propertyHelper.Value, item)).ToArray());
			}
			table.AcceptChanges();

			Microsoft.Win32.SaveFileDialog dialog = new Microsoft.Win32.SaveFileDialog();
			dialog.Filter = "Excel (*.xls)|*.xls";
			if (dialog.ShowDialog() == true)
			{
				ServicesRepository.Current.GetService<IOrderService>().ExportOrderListXls(table, dialog.FileName);
			}
		}

		private static string GetText(PropertyHelper helper, object item)
		{
			// Every helper value is turned into text, so dates, numbers and converter results are
			// exported as strings.
			return helper.Invoke(item).ToString();
		}

		private static List<DataColumn> GetColumns(DataGrid grid)
		{
			// Column names come from the grid headers' text; a duplicate header text would make
			// AddRange fail.
			return grid.Columns.Select(dataGridColumn => new DataColumn(dataGridColumn.Header.ToString())).ToList();
		}

		private void cbxProvisionFilter_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Reapplies all filters when the provision choice changes.
			if (predicateHelper != null) predicateHelper.Revalidate();
		}

		private void BtnOpenClick(object sender, RoutedEventArgs e)
		{
			
		}

		private void grdOrders_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			// Double-clicks outside a cell, or on a cell holding a CheckBox, are ignored so
			// toggling a check box does not prompt.
			DataGridCell cell = ((DependencyObject)e.OriginalSource).TryFindParent<DataGridCell>();
			if (cell == null) return;
			if (cell.Content is System.Windows.Controls.CheckBox) return;

			// confirmation
			if (MessageBox.Show(this.TryFindResource("DataManagementOpenQuestion").ToString(),
					this.TryFindResource("SoftwareName").ToString(), 
					MessageBoxButton.YesNo, 
					MessageBoxImage.Question) == MessageBoxResult.Yes)
			{
				// Called with null arguments after the user confirms with Yes.
				BtnOpenClick(null, null);
			}
		}
	}
}
