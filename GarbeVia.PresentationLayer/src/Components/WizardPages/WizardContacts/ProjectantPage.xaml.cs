namespace GarbeVia.PresentationLayer.Components.WizardPages.WizardContacts {
	using System;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Controls.Primitives;
	using System.Linq;
	using GarbeVia.BusinessLayer;
	using AppContext = GarbeVia.BusinessLayer.AppContext;
	using GarbeVia.BusinessLayer.Model;
	using GarbeVia.BusinessLayer.Repositories;
	using GarbeVia.BusinessLayer.Services;
	using GarbeVia.PresentationLayer.Components.WizardPages.WizardBase;
	using GarbeVia.PresentationLayer.Windows;
	using System.Windows.Data;
	using System.Collections.Generic;
	using GarbeVia.PresentationLayer.Converters;


	/// <summary>
	/// Interaction logic for ProjectantPage.xaml.
	/// </summary>
	public partial class ProjectantPage : UserControl, IContactPage {

		/// <summary>
		/// WPF raises Loaded again whenever the page is re-attached to the visual tree, such as
		/// when the wizard returns to it. This flag keeps the region list and its binding from
		/// being built twice.
		/// </summary>
		private bool loaded;

		/// <summary>
		/// Initializes a new instance of the <see cref="ProjectantPage"/> class.
		/// </summary>
		public ProjectantPage() {
			this.InitializeComponent();
			this.DataContext = this;
			// The Save button is shown only to beta users. ProjectantSaveClick checks the same
			// flag again before saving.
			if (AppContext.Current.User != null && AppContext.Current.User.IsBetaUser) this.btnSaveProjectant.Visibility = Visibility.Visible;
		}

		#region Properties

		/// <summary>
		/// Gets or sets the parent window.
		/// </summary>
		/// <value>The parent window.</value>
		public Contacts ParentWindow { get; set; }

		/// <summary>
		/// Gets or sets the order.
		/// </summary>
		/// <value>The order.</value>
		public Order Order { get; set; }

		/// <summary>
		/// Gets a value indicating whether this instance can continue.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance can continue; otherwise, <c>false</c>.
		/// </value>
		public bool CanContinue {
			get {
				// Only the ICO and the share are required; the other designer fields may stay
				// empty.
				if (string.IsNullOrEmpty(this.tbProjectantIco.Text)) return false;

				int projectantShare;
				// The share must be a whole number that int.TryParse accepts, so "12.5" blocks the
				// wizard while "0" lets it continue.
				if (string.IsNullOrWhiteSpace(this.tbxProjectantShare.Text) || !int.TryParse(this.tbxProjectantShare.Text, out projectantShare)) return false;

				return true;
			}
		}

		#endregion

		#region Event handlers

		/// <summary>
		/// Handles the Loaded event of the UserControl control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
		private void UserControl_Loaded(object sender, RoutedEventArgs e) {
			this.tbProjectantIco.Focus();
			// Auto-fill is disabled on every load. Only a later ICO edit that matches a stored
			// designer enables it again.
			this.btnAutoFill.IsEnabled = false;
			if (!loaded) {
				// ItemsSource is set before selecting an index and before binding SelectedItem, so
				// the index has entries to point at.
				this.cmbRegions.ItemsSource = GetEligibleRegions();
				SelecteSelectedRegion();
				// SelectedItem is bound two-way to Order.BetaRegion through the localization
				// converter, using the default interface culture.
				Binding binding = new Binding();
				binding.Mode = BindingMode.TwoWay;
				binding.Converter = new BetaRegionToBetaRegionLocalizationConverter();
				binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
				binding.ConverterParameter = Settings.DefaultSettings.DefaultInterfaceCulture;
				binding.Path = new PropertyPath("Order.BetaRegion");
				this.cmbRegions.SetBinding(Selector.SelectedItemProperty, binding);
				loaded = true;
			}
			else {
				// On later loads only the selection is restored from Order.BetaRegion; the list
				// and binding from the first load are kept.
				SelecteSelectedRegion();
			}
		}

		/// <summary>
		/// Handles the TextChanged event of the tbProjectantIco control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Controls.TextChangedEventArgs"/> instance containing the event data.</param>
		private void tbProjectantIco_TextChanged(object sender, TextChangedEventArgs e) {
			if (this.ParentWindow != null) {
				this.ParentWindow.WizardButtonRefresh();
			}

			// The binding updates on PropertyChanged, so this lookup runs on every keystroke in
			// the ICO box.
			IProjectantService projectantService = ServicesRepository.Current.GetService<IProjectantService>();
			if (projectantService.Exists(this.tbProjectantIco.Text)) this.btnAutoFill.IsEnabled = true;
			else this.btnAutoFill.IsEnabled = false;
		}

		/// <summary>
		/// Handles the Click event of the btnAutoFill control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
		private void btnAutoFill_Click(object sender, RoutedEventArgs e) {
			IProjectantService projectantService = ServicesRepository.Current.GetService<IProjectantService>();
			Projectant currentProjectant = projectantService.GetByICO(this.tbProjectantIco.Text);
			if (currentProjectant != null) {
				// This replaces the order's designer object with the stored one. When no designer
				// has that ICO, the order is left unchanged.
				this.Order.Projectant = currentProjectant;
			}
		}

		/// <summary>
		/// Handles the Click event of the Button control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
		private void Button_Click(object sender, RoutedEventArgs e) {
			// The search window gets this same Order and works on it directly; nothing is read
			// back here.
			SearchProjectantWindow sp = new SearchProjectantWindow() { Order = this.Order };
			sp.ShowDialog();
		}

		private void tbxProjectantShare_TextChanged(object sender, TextChangedEventArgs e) {
			if (this.ParentWindow != null) {
				this.ParentWindow.WizardButtonRefresh();
			}
		}

		private void ProjectantSaveClick(object sender, RoutedEventArgs e) {
			try {
				// The exception is caught below and shown to the user as an error message.
				if (!AppContext.Current.User.IsBetaUser) throw new Exception("Only GarbeVia user can do this");
				IProjectantService service = ServicesRepository.Current.GetService<IProjectantService>();
				if (string.IsNullOrEmpty(this.tbProjectantIco.Text)) {
					MessageBox.Show(TryFindResource("ContactsProjectantICOError").ToString(),
						TryFindResource("SoftwareName").ToString(), MessageBoxButton.OK, MessageBoxImage.Exclamation);
					return;
				}
				else if (!service.Exists(this.tbProjectantIco.Text)) {
					// A new designer is created only for an ICO that is not yet stored. An
					// existing ICO only shows a warning.
					Projectant projectant = service.Create();
					projectant.City = this.tbCity.Text;
					projectant.CompanyName = this.tbCompany.Text;
					projectant.Contract = this.chxContract.IsChecked.GetValueOrDefault();
					projectant.Email = this.tbEmail.Text;
					projectant.FaxNumber = this.tbFax.Text;
					projectant.ICO = this.tbProjectantIco.Text;
					projectant.Name = this.tbName.Text;
					projectant.PhoneNumber = this.tbPhone.Text;
					projectant.PostalCode = this.tbZipCode.Text;
					// The share comes from the bound Order.Projectant rather than the text box, so
					// it holds the last value the binding could convert.
					projectant.SharePercentage = Order.Projectant.SharePercentage;
					projectant.StreetName = this.tbAddress.Text;
					projectant.BetaRegion = (BetaRegion)this.cmbRegions.SelectedItem;
					// This makes the record one second newer than the last synchronization, e.g. a
					// sync at 10:00:00 gives 10:00:01.
					projectant.LastChange = Settings.DefaultSettings.LastOthersSynchronizationDate.AddSeconds(1);
					service.Save(projectant);
					// Synchronization runs right after saving, and any failure in it is swallowed,
					// so the save still stands.
					try {
						SynchronizationWindow sw = new SynchronizationWindow();
						sw.ShowDialog();
					}
					catch { }
				}
				else {
					MessageBox.Show(TryFindResource("ContactsProjectantExists").ToString(),
						TryFindResource("SoftwareName").ToString(), MessageBoxButton.OK, MessageBoxImage.Hand);
				}
			}
			catch (Exception ex) {
				MessageBox.Show(string.Format("{0}: {1}", TryFindResource("Error").ToString(), ex.Message),
					TryFindResource("Error").ToString(), MessageBoxButton.OK, MessageBoxImage.Hand);
			}
		}

		private void cmbRegions_SelectionChanged(object sender, SelectionChangedEventArgs e) {
			// This only hides the warning; clearing the selection does not show it again here.
			if (this.cmbRegions.SelectedIndex != -1) this.tblUnselectedRegion.Visibility = Visibility.Hidden;
		}

		/// <summary>
		/// Selects the entry whose BetaRegionId matches the order's region. If none matches,
		/// SelectedIndex stays unchanged.
		/// </summary>
		private void SelecteSelectedRegion() {
			List<BetaRegion> regions = GetEligibleRegions();
			for (int i = 0; i < regions.Count; i++) {
				if (regions[i].BetaRegionId == this.Order.BetaRegion.BetaRegionId) cmbRegions.SelectedIndex = i;
			}
		}

		private List<BetaRegion> GetEligibleRegions() {
			// Lists the active regions plus the order's own region even when it is inactive, so an
			// existing order still shows its region. The list is sorted by BetaIdNumber.
			List<BetaRegion> eligibleRegions = this.Order.BetaCountry.BetaRegions.Where(item => item.IsActive).ToList();
			if (this.Order.BetaCountry.BetaRegions.Where(item => !item.IsActive).Any(item => item.BetaRegionId == this.Order.BetaRegion.BetaRegionId)) {
				BetaRegion removedRegion = this.Order.BetaCountry.BetaRegions.Where(item => item.BetaRegionId == this.Order.BetaRegion.BetaRegionId).FirstOrDefault();
				if (removedRegion == null) this.Order.BetaRegion = this.Order.BetaCountry.BetaRegions.First(); 
				else eligibleRegions.Add(removedRegion);
			}
			return eligibleRegions.OrderBy(item => item.BetaIdNumber).ToList();
		}
		#endregion
	}
}
