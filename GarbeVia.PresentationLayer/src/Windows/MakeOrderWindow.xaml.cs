using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Forms;
using GarbeVia.BusinessLayer;
using GarbeVia.BusinessLayer.Model;

namespace GarbeVia.PresentationLayer.Windows
{
  /// <summary>
  /// Interaction logic for MakeOrderWindow.xaml
  /// </summary>
  public partial class MakeOrderWindow : Window
  {

    /// <summary>
    /// Only loads the XAML; this window has no logic of its own here.
    /// </summary>
    public MakeOrderWindow()
    {
      InitializeComponent();
    }

  }
}
