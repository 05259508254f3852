using System.Windows;
using System.Windows.Controls;

namespace GarbeVia.PresentationLayer.Components.WizardPages.Related
{
    /// <summary>
    /// Interaction logic for WizardPageHeader.xaml
    /// </summary>
    public partial class WizardPageHeader : UserControl
    {
        #region Attributes


        /// <summary>
        /// The HeaderText and HeaderDescription wrappers read and write these fields, not the
        /// registered properties, so values set through SetValue or a binding on HeaderTextProperty
        /// are not returned by the wrappers.
        /// </summary>
        private string _header_text;
        private string _header_description;

        #endregion

        #region Properties

        #region Dependency Properties

        /// <summary>
        /// Registered as attached properties with empty metadata, so the default value is null and
        /// no change callback runs.
        /// </summary>
        public static DependencyProperty HeaderTextProperty =
            DependencyProperty.RegisterAttached("HeaderText", typeof(string),
            typeof(WizardPageHeader), new PropertyMetadata());

        public static DependencyProperty HeaderDescriptionProperty =
            DependencyProperty.RegisterAttached("HeaderDescription", typeof(string),
            typeof(WizardPageHeader), new PropertyMetadata());

        #region Header Text

        /// <summary>
        /// The Text that should be displayed in the header.
        /// </summary>
        public string HeaderText
        {
            get { return this._header_text; }
            set
            {
                this._header_text = value;
            }
        }

        #endregion

        #region Header Description

        /// <summary>
        /// The description colled on the header.
        /// </summary>
        public string HeaderDescription
        {
            get { return this._header_description; }
            set
            {
                this._header_description = value;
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
