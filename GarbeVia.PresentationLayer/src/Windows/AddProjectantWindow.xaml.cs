using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Shapes;
using GarbeVia.BusinessLayer;
using AppContext = GarbeVia.BusinessLayer.AppContext;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Services;


namespace GarbeVia.PresentationLayer.Windows
{
  /// <summary>
  /// Interaction logic for AddProjectantWindow.xaml
  /// </summary>
  public partial class AddProjectantWindow
  {
    private Projectant projectant;

    public AddProjectantWindow()
    {
      InitializeComponent();
    }

    public Projectant Projectant
    {
      get
      {
        return projectant;
      }

      set
      {
        projectant = value;
      }
    }

    private void btnSave_Click(object sender, RoutedEventArgs e)
    {
      // Projectant must be set before Save is clicked. These fields are copied onto it before the
      // provision check, so they are already assigned even when that check stops the save.
      Projectant.ICO = tbIco.Text;
      Projectant.City = tbCity.Text;
      Projectant.CompanyName = tbCompany.Text;
      Projectant.Contract = chbContract.IsChecked == true;
      Projectant.Deleted = false;
      Projectant.Email = tbEmail.Text;
      Projectant.FaxNumber = tbFax.Text;
      Projectant.Name = tbName.Text;
      Projectant.PhoneNumber = tbPhone.Text;
      Projectant.PostalCode = tbPsc.Text;
      Projectant.StreetName = tbStreet.Text;
      
      
      // Any binding validation error on the provision box stops the save with a message before any
      // conversion is tried.
      if (Validation.GetErrors(tbProvision).Count > 0)
      {
        MessageBox.Show(FindResource("ProjectantProvisionError").ToString());
        return;
      }
      
      try
      {
        // If the text does not convert to an integer, SharePercentage keeps whatever value it
        // already had.
        Projectant.SharePercentage = Convert.ToInt32(tbProvision.Text);
      }
      catch
      {
      }
      
      var answer = MessageBox.Show(FindResource("AreYouSure").ToString(), string.Empty, MessageBoxButton.YesNo, MessageBoxImage.Question);
      
      if (answer == MessageBoxResult.Yes)
      {
        try
        {
          ServicesRepository.Current.GetService<IOrderService>().AddOrEditProjectant(Projectant);
        }
        catch (Exception exc)
        {
          MessageBox.Show(ErrorPresenter.CreateMessage(FindResource("SettingsProjectantsErrorOccuredWhileSaving").ToString(), exc), FindResource("Error").ToString());
          return;
        }

        // Synchronization is offered only after a successful save. A failed save returns above and
        // leaves the window open.
        var synchronizationAnswer = MessageBox.Show(FindResource("SynchronizationMessage").ToString(), string.Empty, MessageBoxButton.YesNo);
        if (synchronizationAnswer == MessageBoxResult.Yes)
        {
          new SynchronizationWindow { Silent = true }.ShowDialog();
        }

        Close();
      }
    }

    private void btnStorno_Click(object sender, RoutedEventArgs e)
    {
      Close();
    }

    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
      // The list is materialized so that indices in the loop below line up with the combo box
      // items.
      var list = AppContext.Current.DataContext.BetaRegions.ToList();
      cmbRegions.ItemsSource = list;

      var binding = new Binding();
      binding.Mode = BindingMode.TwoWay;
      binding.Converter = new Converters.BetaRegionToBetaRegionLocalizationConverter();
      binding.ConverterParameter = Settings.DefaultSettings.DefaultInterfaceCulture;
      binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
      binding.Path = new PropertyPath("Projectant.BetaRegion");
      cmbRegions.SetBinding(Selector.SelectedItemProperty, binding);

      // Matching is by BetaRegionId rather than by reference, so the entry is found even when the
      // instances differ.
      if (Projectant.BetaRegion != null)
      {
        for (int i = 0; i < list.Count; i++)
        {
          if (list[i].BetaRegionId == Projectant.BetaRegion.BetaRegionId)
          {
            cmbRegions.SelectedIndex = i;
          }
        }
      }
    }
  }
}
