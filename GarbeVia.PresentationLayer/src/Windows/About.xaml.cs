/*
 * Code-behind for the About window. The close button gets focus when the window opens. A mouse
 * click handled by UrlClick starts the address held in the RenraraUrl resource through
 * Process.Start, and the close command shuts the window.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GarbeVia.PresentationLayer.Windows
{
    /// <summary>
    /// Interaction logic for About.xaml
    /// </summary>
    public partial class About : Window
    {
        public About()
        {
            InitializeComponent();
            btnClose.Focus();
        }
        private void UrlClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                Process.Start(TryFindResource("RenraraUrl").ToString());
            }
            catch (Exception)
            {
                throw;
            }
        }
        private void CloseWindow(object sender, ExecutedRoutedEventArgs e)
        {
            this.Close();
        }
    }
}
