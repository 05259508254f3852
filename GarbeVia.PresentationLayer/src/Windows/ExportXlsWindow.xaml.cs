using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using GarbeVia.BusinessLayer;
using AppContext = GarbeVia.BusinessLayer.AppContext;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Services;
using GarbeVia.PresentationLayer.Components.Menus;
using MessageBox = System.Windows.MessageBox;

namespace GarbeVia.PresentationLayer.Windows
{
  /// <summary>
  /// Interaction logic for ExportXlsWindow.xaml
  /// </summary>
  public partial class ExportXlsWindow : Window
  {
    private Order order;

    public ExportXlsWindow()
    {
      InitializeComponent();
    // The projectant export panel stays visible only for a logged-in beta user.
    if (AppContext.Current.User == null || !AppContext.Current.User.IsBetaUser) stpProjectant.Visibility = Visibility.Collapsed;
      }

    public Order Order
    {
      get
      {
        return order;
      }

      set
      {
        order = value;
      }
    }
    
    /// <summary>
    /// Order must be set before any export button is pressed. The default file name is OrderNumber,
    /// an underscore and the localized type, e.g. "123" with the Investor label gives "123_" plus
    /// that label.
    /// </summary>
    private void ExportXlsDocument(ExportTypes documentType)
    {
      // For any ExportTypes value not listed below, the type stays empty and the default name ends
      // in "_".
      string type = string.Empty;
      
      if (documentType == ExportTypes.InvestorXls || documentType == ExportTypes.InvestorXls2000)
      {
        type = this.FindResource("Investor").ToString();
      }

      if (documentType == ExportTypes.ProjectantXls || documentType == ExportTypes.ProjectantXls2000)
      {
        type = this.FindResource("Projectant").ToString();
      }
      
      if (documentType == ExportTypes.RooferXls || documentType == ExportTypes.RooferXls2000)
      {
        type = this.FindResource("Roofer").ToString();
      }

      var dialog = new SaveFileDialog
        {
          DefaultExt = ".xls",
          Filter = this.FindResource("FinalizationXlsDocuments").ToString(),
          FileName = Order.OrderNumber + "_" + type
        };

      if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        // The suffix check is case-sensitive, so "a.XLS" becomes "a.XLS.xls".
        if (!dialog.FileName.EndsWith(".xls")) dialog.FileName += ".xls";
        
        var home = new HomeScreenWide();
        
        try
        {
          home.ShowWaitingWindow();
          
          var bytes = ServicesRepository.Current.GetService<IOrderService>().GetExport(Order, documentType, null);
          System.IO.File.WriteAllBytes(dialog.FileName, bytes.Value);
        }
        catch (Exception ex)
        {
          string text = this.FindResource("FinalizationXlsSavingError") + "\n \n \n" + this.FindResource("FinalizationXlsSavingErrorDescription") + "\n" + ex.Message;

          MessageBox.Show(text, this.FindResource("FinalizationXlsSavingErrorHeader").ToString(), MessageBoxButton.OK, MessageBoxImage.Error);
        }
        finally
        {
          // Hiding the waiting window in finally removes it even when the export or the file write
          // throws.
          home.HideWaitingWindow();
        }
      }

      // The window closes whether the dialog was cancelled, the save succeeded or it failed.
      this.Close();
    }

    private void Button_Click(object sender, RoutedEventArgs e)
    {
      ExportXlsDocument(ExportTypes.InvestorXls);
    }

    private void Button_Click_1(object sender, RoutedEventArgs e)
    {
      ExportXlsDocument(ExportTypes.ProjectantXls);
    }

    private void Button_Click_2(object sender, RoutedEventArgs e)
    {
      ExportXlsDocument(ExportTypes.RooferXls);
    }

    private void btnExportInvestor2000_Click(object sender, RoutedEventArgs e)
    {
      ExportXlsDocument(ExportTypes.InvestorXls2000);
    }

    private void btnExportProjectant2000_Click(object sender, RoutedEventArgs e)
    {
      ExportXlsDocument(ExportTypes.ProjectantXls2000);
    }

    private void btnExportRoofer2000_Click(object sender, RoutedEventArgs e)
    {
      ExportXlsDocument(ExportTypes.RooferXls2000);
    }
  }
}
