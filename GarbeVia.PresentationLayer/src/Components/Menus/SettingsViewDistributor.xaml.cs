/*
 * Settings page for distributor details. Through ISettingsView it exposes the settings and order
 * being edited, and it imports a chosen logo image into that order's distributor. The image path
 * box runs the import check on every text change, and the browse button fills that box, so picking
 * a file goes through the same check and import.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace GarbeVia.PresentationLayer.Components.Menus
{
    /// <summary>
    /// Interaction logic for SettingsViewDistributor.xaml
    /// </summary>
    public partial class SettingsViewDistributor : UserControl, global::GarbeVia.BusinessLayer.ISettingsView
    {
        public SettingsViewDistributor()
        {
            InitializeComponent();  
        }

        

        global::GarbeVia.BusinessLayer.Settings _temporarySettingsReference;


        /// <summary>
        /// Returns current settings object to work with.
        /// </summary>
        public global::GarbeVia.BusinessLayer.Settings TemporarySettingsReference
        {
            get { return _temporarySettingsReference; }
            set { _temporarySettingsReference = value; }
        }
        /// <summary>
        /// Must be set before tbImagePath names an existing image, because the import writes into
        /// this order's Distributor.
        /// </summary>
        global::GarbeVia.BusinessLayer.Order _temporaryOrderReference;
        /// <summary>
        /// Returns current order object to work with.
        /// </summary>
        public global::GarbeVia.BusinessLayer.Order TemporaryOrderReference
        {
            get { return _temporaryOrderReference; }
            set { _temporaryOrderReference = value; }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void tbImagePath_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Extensions are matched case-sensitively, so only all-lowercase or all-uppercase
            // spellings pass; for example, ".Jpg" is not accepted.
            string[] _imageFormats = new string[] { ".jpg", ".jpeg", ".png", ".gif", ".bmp", ".JPG", ".JPEG", ".PNG", ".GIF", ".BMP" };

            // This runs on every keystroke, so nothing happens until the text names a file that
            // exists.
            if (System.IO.File.Exists(tbImagePath.Text))
            {
                if (_imageFormats.Contains(new System.IO.FileInfo(tbImagePath.Text).Extension))
                {
                    // The limit is 20 * 1024 = 20480 bytes: a 15 KB file (15360 bytes) is
                    // inserted, while a 25 KB file gets the error message.
                    if (new System.IO.FileInfo(tbImagePath.Text).Length < (20 * 1024))
                        this.TemporaryOrderReference.Distributor.InsertDistributorLogo(tbImagePath.Text);
                    else
                    {
                        System.Windows.MessageBox.Show(this.FindResource("SettingsViewDistributorLogoImportError").ToString());                        
                    }
                }
            }
        }

        private void btnFindImagePath_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog _ofd = new System.Windows.Forms.OpenFileDialog();
            _ofd.DefaultExt = "jpg";
            _ofd.Multiselect = false;
            // Setting the text raises tbImagePath_TextChanged, which carries out the checks and
            // the import.
            if (_ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                this.tbImagePath.Text = _ofd.FileName;
        }
    }
}
