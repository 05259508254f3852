namespace GarbeVia.PresentationLayer.Components.WizardPages.WizardContacts {
	using System.Collections.Generic;
	using System.Windows;
	using System.Windows.Controls;
	using GarbeVia.BusinessLayer;
	using GarbeVia.BusinessLayer.Model;
	using GarbeVia.BusinessLayer.Repositories;
	using GarbeVia.BusinessLayer.Services;
	using GarbeVia.PresentationLayer.Components.WizardPages.WizardBase;
	using GarbeVia.PresentationLayer.Windows;
	using System.Linq;


	/// <summary>
	/// Interaction logic for SponsorPage.xaml.
	/// </summary>
	public partial class SponsorPage : UserControl, IContactPage {

		/// <summary>
		/// Initializes a new instance of the <see cref="SponsorPage"/> class.
		/// </summary>
		public SponsorPage() {
			this.InitializeComponent();
			this.DataContext = this;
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
				// Required fields are city, company, e-mail, name and phone. The address box has
				// no name and is never checked. Whitespace counts as filled, because only
				// IsNullOrEmpty is tested.
				List<string> txts = new List<string>() { this.tbCity.Text, this.tbCompany.Text, this.tbEmail.Text, this.tbName.Text, 
                                                         this.tbPhone.Text };

				if (txts.Where(item => string.IsNullOrEmpty(item)).ToList().Count > 0) return false;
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
			this.tbCompany.Focus();
		}

		/// <summary>
		/// Handles the TextChanged event of the TextBox control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Controls.TextChangedEventArgs"/> instance containing the event data.</param>
		private void TextBox_TextChanged(object sender, TextChangedEventArgs e) {
			// Every text box triggers this on each keystroke, so the wizard re-reads CanContinue
			// after every change. Without a ParentWindow nothing is refreshed.
			if (this.ParentWindow != null) {
				this.ParentWindow.WizardButtonRefresh();
			}
		}

		#endregion

	}
}
