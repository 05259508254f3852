using System;
using System.Windows;
using System.Windows.Controls;

using GarbeVia.BusinessLayer;
using AppContext = GarbeVia.BusinessLayer.AppContext;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Services;

namespace GarbeVia.PresentationLayer.Windows
{
  /// <summary>
  /// Interaction logic for ChangeUserPasswordWindow.xaml
  /// </summary>
  public partial class ChangeUserPasswordWindow : Window
  {
    private UserAdministrationObject user;

    public ChangeUserPasswordWindow()
    {
      InitializeComponent();
    }

    /// <summary>
    /// This must be set before the window loads, because Loaded closes the window when it is null.
    /// </summary>
    public UserAdministrationObject editUser
    {
      get
      {
        return user;
      }

      set
      {
        user = value;
      }
    }

    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
      if (editUser == null)
      {
        this.Close();
        return;
      }

      tblUsername.Text = editUser.Username;
    }

    private void btnAccept_Click(object sender, RoutedEventArgs e)
    {
      try
      {
        // The trimmed text is both hashed and passed on, so leading and trailing spaces never
        // become part of the new password.
        var hash = ServicesRepository.Current.GetService<IUsersService>().ComputeHash(tbNewPassword.Text.Trim());
        AppContext.Current.BetaService.ChangeUserPassword(editUser.UserId, hash, tbNewPassword.Text.Trim());

        MessageBox.Show(Extensions.GetLiteral("ChangeUserPasswordCompleted"));

        // The window closes only on success. After an error it stays open so the user can try
        // again.
        this.Close();
      }
      catch (Exception ex)
      {
        MessageBox.Show(Extensions.GetLiteral("ChangeUserpasswordError") + ex.Message, Extensions.GetLiteral("Error"), MessageBoxButton.OK, MessageBoxImage.Error);
      }
    }

    private void btnStorno_Click(object sender, RoutedEventArgs e)
    {
      this.Close();
    }
  }
}
