/*
 * Code-behind for the ImportanceTriangle control; constructing it only loads the layout declared
 * in its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace GarbeVia.PresentationLayer.Components
{
    /// <summary>
    /// Interaction logic for ImportanceTriangle.xaml
    /// </summary>
    public partial class ImportanceTriangle : UserControl
    {
        public ImportanceTriangle()
        {
            InitializeComponent();
        }
    }
}
