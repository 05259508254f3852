using System.Windows;
using System.Windows.Controls;
using GarbeVia.BusinessLayer;

namespace GarbeVia.PresentationLayer.Components.WizardPages.WizardContacts {
	/// <summary>
	/// Interaction logic for RegionalManagerPage.xaml.
	/// </summary>
	public partial class RegionalManagerPage : UserControl, IContactPage {

		/// <summary>
		/// Initializes a new instance of the <see cref="RegionalManagerPage"/> class.
		/// </summary>
		public RegionalManagerPage() {
			this.InitializeComponent();
			this.DataContext = this;
		}

		#region Properties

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
			// This page never blocks the wizard.
			get {
				return true;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Focuses the default control.
		/// </summary>
		public void FocusDefaultControl() {
		}

		#endregion

		#region Event handlers

		/// <summary>
		/// Handles the Loaded event of the UserControl control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
		private void UserControl_Loaded(object sender, RoutedEventArgs e) {
			// Each text block shares its grid cell with a text box, so all four are collapsed
			// first and then exactly one pair is shown. The editable boxes are for a custom
			// regional manager; otherwise read-only text is shown.
			this.tblManagerEmail.Visibility = Visibility.Collapsed;
			this.tblManagerPhoneNumber.Visibility = Visibility.Collapsed;
			this.tbManagerEmail.Visibility = Visibility.Collapsed;
			this.tbManagerPhoneNumber.Visibility = Visibility.Collapsed;
			if (this.Order.UseCustomRegionalManager) {
				this.tbManagerEmail.Visibility = Visibility.Visible;
				this.tbManagerPhoneNumber.Visibility = Visibility.Visible;
			}
			else {
				this.tblManagerEmail.Visibility = Visibility.Visible;
				this.tblManagerPhoneNumber.Visibility = Visibility.Visible;
			}
		}

		#endregion

	}
}
