/*
 * Code-behind for the RunWizard home page; constructing it only loads the layout declared in its
 * XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace GarbeVia.PresentationLayer.Components.HomeScreenPages
{
    /// <summary>
    /// Interaction logic for RunWizard.xaml
    /// </summary>
    public partial class RunWizard : UserControl
    {
        public RunWizard()
        {
            InitializeComponent();
        }
    }
}
