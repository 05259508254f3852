/*
 * A user control that shows a wizard page's header text and description, backed by two dependency
 * properties that can be bound from XAML; the visual layout comes from the paired XAML that
 * InitializeComponent loads.
 */
using System.Windows;
using System.Windows.Controls;

namespace GarbeVia.PresentationLayer.Components.WizardPages.Related
{
    /// <summary>
    /// Interaction logic for WizardPageHeader.xaml
    /// </summary>
    public partial class WizardPageHeader : UserControl
    {
        #region Properties

        #region Dependency Properties

        /// <summary>
        /// Registered with RegisterAttached but read and written only on this control through
        /// GetValue and SetValue, so each header instance keeps its own values. The empty metadata
        /// gives a null default and no change callback.
        /// </summary>
        public static DependencyProperty HeaderTextProperty =
            DependencyProperty.RegisterAttached("HeaderText", typeof(string),
            typeof(WizardPageHeader), new PropertyMetadata());

        /// <summary>
        /// Also has a null default, so a header left unset shows no description until a value or
        /// binding is supplied.
        /// </summary>
        public static DependencyProperty HeaderDescriptionProperty =
            DependencyProperty.RegisterAttached("HeaderDescription", typeof(string),
            typeof(WizardPageHeader), new PropertyMetadata());

        #region Header Text

        /// <summary>
        /// The Text that should be displayed in the header.
        /// </summary>
        public string HeaderText
        {
            get { return (string)this.GetValue(HeaderTextProperty); }
            set
            {
                this.SetValue(HeaderTextProperty, value);
            }
        }

        #endregion

        #region Header Description

        /// <summary>
        /// The description colled on the header.
        /// </summary>
        public string HeaderDescription
        {
            get { return (string)this.GetValue(HeaderDescriptionProperty); }
            set
            {
                this.SetValue(HeaderDescriptionProperty, value);
            }
        }

        #endregion

        #endregion

        #endregion

        #region Constructors


        /// <summary>
        /// The default Constructor.
        /// </summary>
        public WizardPageHeader()
        {
            InitializeComponent();
        }

        #endregion
    }
}
