/*
 * Lets the user choose the header and footer images and previews them. The images are stored in
 * the BetaImages set under the names pdfHeader and pdfFooter. Loaded looks up both records and
 * draws them. The browse buttons only fill a path text box, and that text box's TextChanged
 * handler does the import, so typing or pasting a valid path imports too. An import checks that
 * the file exists, has an allowed extension and is under 2 MiB, then creates or updates the
 * record, saves the data context and redraws the preview. The fields headerImage and footerImage
 * hold the tracked records between these steps.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.IO;
using System.Media;
using GarbeVia.BusinessLayer;
using AppContext = GarbeVia.BusinessLayer.AppContext;
using GarbeVia.BusinessLayer.BetaService;
using GarbeVia.BusinessLayer.Services;
using GarbeVia.BusinessLayer.Model;

namespace GarbeVia.PresentationLayer.Components.Menus
{
    /// <summary>
    /// Interaction logic for SettingsViewImageManagement.xaml
    /// </summary>
    public partial class SettingsViewImageManagement : UserControl, ISettingsView
    {
        /// <summary>
        /// Tracked record named pdfHeader, or null while none exists. Null makes the next import
        /// create a new record.
        /// </summary>
        BetaImage headerImage;
        /// <summary>
        /// Same role as headerImage, for the record named pdfFooter.
        /// </summary>
        BetaImage footerImage;

        public SettingsViewImageManagement()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Nacita hlavickovy obrazok z databazy a vykresli ho
        /// </summary>
        private void LoadHeaderImage()
        {
            //Nacitanie obrazka z databazy
            headerImage = AppContext.Current.DataContext.BetaImages.Where(item => item.ImageName == "pdfHeader").FirstOrDefault();

            // Any failure while decoding is swallowed, including missing or unreadable image data,
            // and the previous preview stays in place.
            try
            {
                if (headerImage != null)
                {
                    //Vykreslenie obrazka do kontrolu Image
                    MemoryStream stream = new MemoryStream();
                    // The bytes are copied into a stream that is rewound to position 0, because
                    // BitmapImage reads from the stream's current position.
                    stream.Write(headerImage.ImageData, 0, headerImage.ImageData.Length);
                    stream.Position = 0;

                    var imageSource = new System.Windows.Media.Imaging.BitmapImage();
                    imageSource.BeginInit();
                    imageSource.StreamSource = stream;
                    // EndInit decodes the stream. A corrupt or unsupported file throws here and
                    // ends in the empty catch.
                    imageSource.EndInit();

                    //Assign the Source property of your image
                    imgHeaderImage.Source = imageSource;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Nacita patickovy obrazok z databazy a vykresli ho
        /// </summary>
        private void LoadFooterImage()
        {
            //Nacitanie obrazka z databazy
            footerImage = AppContext.Current.DataContext.BetaImages.Where(item => item.ImageName == "pdfFooter").FirstOrDefault();

            // As with the header, decode failures are ignored and the old preview stays.
            try
            {
                if (footerImage != null)
                {
                    //Vykreslenie obrazka do kontrolu Image
                    MemoryStream stream = new MemoryStream();
                    stream.Write(footerImage.ImageData, 0, footerImage.ImageData.Length);
                    stream.Position = 0;

                    var imageSource = new System.Windows.Media.Imaging.BitmapImage();
                    imageSource.BeginInit();
                    imageSource.StreamSource = stream;
                    imageSource.EndInit();

                    //Assign the Source property of your image
                    imgFooterImage.Source = imageSource;
                }
            }
            catch
            {
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            footerImage = AppContext.Current.DataContext.BetaImages.Where(item => item.ImageName == "pdfFooter").FirstOrDefault();
            headerImage = AppContext.Current.DataContext.BetaImages.Where(item => item.ImageName == "pdfHeader").FirstOrDefault();
            // Each Load method queries its record again and reassigns the field, so the fields
            // match the data context at every load.
            LoadHeaderImage();
            LoadFooterImage();
        }


        #region ISettingsView Implementation

        public Settings TemporarySettingsReference { get; set; }
        public Order TemporaryOrderReference { get; set; }

        #endregion

        private void btnHeaderFindImagePath_Click(object sender, RoutedEventArgs e)
        {
            // No filter is set, so the dialog accepts any file; the extension and size checks come
            // later, in the TextChanged handler.
            System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
            dialog.DefaultExt = "jpg";
            dialog.Multiselect = false;
            // Setting the text raises tbHeaderImagePath_TextChanged, which performs the import.
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                tbHeaderImagePath.Text = dialog.FileName;
        }

        /// <summary>
        /// Runs on every text change, so a path typed character by character imports as soon as it
        /// names an existing image file. Missing files and other extensions are ignored with no
        /// message.
        /// </summary>
        private void tbHeaderImagePath_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Matching is case-sensitive: only all-lower or all-upper extensions pass, so a file
            // ending in .Jpg is ignored.
            string[] allowedExtensions = new[] { ".jpg", ".jpeg", ".png", ".gif", ".bmp", ".JPG", ".JPEG", ".PNG", ".GIF", ".BMP" };
            if (File.Exists(tbHeaderImagePath.Text))
            {
                FileInfo fileInfo = new FileInfo(tbHeaderImagePath.Text);
                if (allowedExtensions.Contains(fileInfo.Extension))
                {
                    // 2097152 bytes is 2 MiB. A file of exactly that size is rejected.
                    if (fileInfo.Length < 2097152)
                    {
                        // isNewImage records whether a record existed before this attempt, and
                        // imageAdded whether the new one reached the context, so the catch can
                        // undo only what was done.
                        bool isNewImage = headerImage == null;
                        bool imageAdded = false;
                        try
                        {
                            if (headerImage == null)
                            {
                                headerImage = new BetaImage();
                                headerImage.ImageId = Guid.NewGuid();
                                headerImage.ImageData = File.ReadAllBytes(tbHeaderImagePath.Text);
                                headerImage.ImageName = "pdfHeader";
                                headerImage.Deleted = false;
                                // LastChange is set one second after
                                // LastOthersSynchronizationDate, so it compares as later than that
                                // date.
                                headerImage.LastChange = Settings.DefaultSettings.LastOthersSynchronizationDate.AddSeconds(1);

                                // The record is attached to the context only after all its fields
                                // are filled, and the SaveChanges below writes it.
                                AppContext.Current.DataContext.BetaImages.AddObject(headerImage);
                                imageAdded = true;
                            }
                            else
                            {
                                // An existing record is updated in place; its ImageId and name
                                // stay the same.
                                headerImage.ImageData = File.ReadAllBytes(tbHeaderImagePath.Text);
                                headerImage.LastChange = Settings.DefaultSettings.LastOthersSynchronizationDate.AddSeconds(1);
                            }
                            AppContext.Current.DataContext.SaveChanges();
                            LoadHeaderImage();
                        }
                        catch (Exception ex)
                        {
                            // Detaching the unsaved record keeps a later SaveChanges from writing
                            // it. Resetting the field makes the next import attempt a fresh
                            // insert.
                            if (imageAdded)
                                AppContext.Current.DataContext.BetaImages.Detach(headerImage);
                            if (isNewImage)
                                headerImage = null;
                            MessageBox.Show(ex.Message);
                        }
                    }
                    else
                    {
                        // Only an oversize file gets a message, and it uses the header-specific
                        // import error resource.
                        MessageBox.Show(FindResource("SettingsViewHeaderImageImportError").ToString());
                    }
                }
            }

        }

        private void btnFooterFindImagePath_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
            dialog.DefaultExt = "jpg";
            dialog.Multiselect = false;
            // Mirrors the header browse button: setting the text starts the footer import.
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                tbFooterImagePath.Text = dialog.FileName;
        }

        /// <summary>
        /// Same flow as the header import, acting on the pdfFooter record and footerImage.
        /// </summary>
        private void tbFooterImagePath_TextChanged(object sender, TextChangedEventArgs e)
        {
            string[] allowedExtensions = new[] { ".jpg", ".jpeg", ".png", ".gif", ".bmp", ".JPG", ".JPEG", ".PNG", ".GIF", ".BMP" };
            if (File.Exists(tbFooterImagePath.Text))
            {
                FileInfo fileInfo = new FileInfo(tbFooterImagePath.Text);
                if (allowedExtensions.Contains(fileInfo.Extension))
                {
                    if (fileInfo.Length < 2097152)
                    {
                        // Same undo bookkeeping as the header import, used by the catch below.
                        bool isNewImage = footerImage == null;
                        bool imageAdded = false;
                        try
                        {
                            if (footerImage == null)
                            {
                                footerImage = new BetaImage();
                                footerImage.ImageId = Guid.NewGuid();
                                footerImage.ImageData = File.ReadAllBytes(tbFooterImagePath.Text);
                                footerImage.ImageName = "pdfFooter";
                                footerImage.Deleted = false;
                                footerImage.LastChange = Settings.DefaultSettings.LastOthersSynchronizationDate.AddSeconds(1);

                                AppContext.Current.DataContext.BetaImages.AddObject(footerImage);
                                imageAdded = true;
                            }
                            else
                            {
                                footerImage.ImageData = File.ReadAllBytes(tbFooterImagePath.Text);
                                footerImage.LastChange = Settings.DefaultSettings.LastOthersSynchronizationDate.AddSeconds(1);
                            }
                            AppContext.Current.DataContext.SaveChanges();
                            LoadFooterImage();
                        }
                        catch (Exception ex)
                        {
                            // A new record that failed to save is detached, and the field is
                            // cleared so the next attempt inserts again.
                            if (imageAdded)
                                AppContext.Current.DataContext.BetaImages.Detach(footerImage);
                            if (isNewImage)
                                footerImage = null;
                            MessageBox.Show(ex.Message);
                        }
                    }
                    else
                    {
                        
                        // An oversize footer file reports the footer-specific error resource.
                        MessageBox.Show(FindResource("SettingsViewFooterImageImportError").ToString());
                    }
                }

            }
        }        
}
}
