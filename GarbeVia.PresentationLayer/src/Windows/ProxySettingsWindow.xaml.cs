using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using GarbeVia.BusinessLayer;
using MessageBox = System.Windows.MessageBox;

namespace GarbeVia.PresentationLayer.Windows
{
  /// <summary>
  /// Interaction logic for ProxySettings.xaml
  /// </summary>
  public partial class ProxySettingsWindow
  {
    public ProxySettingsWindow()
    {
      InitializeComponent();

      // Load user preferences.
      if (Settings.DefaultSettings.WebProxy != null)
      {
        chxUseProxy.IsChecked = true;
        try
        {
          string[] addressParts = Settings.DefaultSettings.WebProxy.Address.ToString().Split(':');
          tbxAddress.Text = addressParts[0] + ":" + addressParts[1];
          if (addressParts.Length > 2) tbxPort.Text = addressParts[2].Split('/')[0];

          // Verify that it really is a NetworkCredential instance
          var cred = Settings.DefaultSettings.WebProxy.Credentials as NetworkCredential;

          // Pick it up from there
          if (cred != null)
          {
            tbxUserName.Text = cred.UserName;
            tbxPassword.Password = cred.Password;
          }
        }
        catch (Exception)
        {
        }
      }
      else
      {
        //default false in UI
        chxUseProxy.IsChecked = false;

        // These are disabled to match the unchecked box, and the Checked/Unchecked handlers keep
        // them in step afterwards.
        gbxAuthentication.IsEnabled = false;
        gbxConnection.IsEnabled = false;
      }
    }

    // Gets called if user presses "Cancel" button
    private void CancelClick(object sender, RoutedEventArgs e)
    {
      this.Close();
    }

    // Gets called if user presses "Accept" button
    private void AcceptClick(object sender, RoutedEventArgs e)
    {
      // If checkbox is checked, interpret textbox-input and activate proxy
      if (chxUseProxy.IsChecked.GetValueOrDefault(false))
      {
        string url = "{0}";
        try
        {
          // Assemble proxy-URL
          if (!tbxAddress.Text.Contains("http")) url = "http://{0}";
          if (!string.IsNullOrWhiteSpace(tbxPort.Text)) url += ":{1}";

          // A malformed address throws here, before the process default or the settings are
          // changed.
          var proxyAddress = new Uri(string.Format(url, tbxAddress.Text, tbxPort.Text));
          var proxy = new WebProxy
            {
              Address = proxyAddress,
              Credentials = new NetworkCredential(tbxUserName.Text, tbxPassword.Password)
            };

          // Set global proxy.
          WebRequest.DefaultWebProxy = proxy;
          Settings.DefaultSettings.WebProxy = proxy;
          Settings.Save(Settings.DefaultSettings);
        }
        catch (Exception)
        {
          MessageBox.Show(Extensions.GetLiteral("ProxySettingsBadInput"), this.FindResource("Error").ToString(), MessageBoxButton.OK, MessageBoxImage.Error);
          // Returning keeps the window open so the input can be corrected.
          return;
        }
      }
      else
      {
        // Turning the proxy off clears both the saved setting and the process default, mirroring
        // the branch above.
        Settings.DefaultSettings.WebProxy = null;
        Settings.Save(Settings.DefaultSettings);
        WebRequest.DefaultWebProxy = null;
      }

      this.Close();
    }

    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
    }

    // Some boring event handlers so gui user decides which controls to enable/disbale
    private void CheckBox_Checked(object sender, RoutedEventArgs e)
    {
      gbxAuthentication.IsEnabled = true;
      gbxConnection.IsEnabled = true;
    }

    private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
    {
      gbxAuthentication.IsEnabled = false;
      gbxConnection.IsEnabled = false;
    }
  }
}
