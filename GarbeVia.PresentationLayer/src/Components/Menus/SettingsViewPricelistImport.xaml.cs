/*
 * A settings panel that imports a pricelist from an XML file chosen by the user. The work runs in
 * two background stages. First, the product service extracts products, localizations, prices,
 * branches and a pricelist from the file. Then the extracted data is merged into the shared data
 * context and saved. Between the stages, the selected culture and valid-from date are copied into
 * fields on the UI thread so the second worker never reads controls. After a successful import, a
 * silent synchronization window runs, and the success or fail panel shows the outcome.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.ComponentModel;
using GarbeVia.BusinessLayer;
using AppContext = GarbeVia.BusinessLayer.AppContext;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Services;

namespace GarbeVia.PresentationLayer.Components.Menus
{
    public partial class SettingsViewPricelistImport : UserControl, ISettingsView
    {
        #region Properties

        /// <summary>
        /// Written in the first stage's completion handler on the UI thread and read later by the
        /// import worker.
        /// </summary>
        private GarbeVia.BusinessLayer.Model.LocalizationCulture selectedLocalizationCulture;
        private DateTime selectedValidFrom;

        private Settings temporarySettingsReference;
        /// <summary>
        /// Plain pass-through property with no change notification or validation.
        /// </summary>
        public Settings TemporarySettingsReference
        {
            get
            {
                return temporarySettingsReference;
            }
            set
            {
                temporarySettingsReference = value;
            }
        }

        private Order temporaryOrderReference;
        public Order TemporaryOrderReference
        {
            get
            {
                return temporaryOrderReference;
            }
            set
            {
                temporaryOrderReference = value;
            }
        }
        
        #endregion

        #region Constructor

        public SettingsViewPricelistImport()
        {
            InitializeComponent();
        }

        #endregion

        #region Events

        /// <summary>
        /// Both combo boxes are bound to the same culture list. Only the localization combo gets a
        /// default selection, and only when the list is non-empty. The valid-from date defaults to
        /// today.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            var gs = ServicesRepository.Current.GetService<IGeographicService>();
            var allGeographics = gs.GetAllLocalizationCultures();

            this.cmbPricelistLocalization.ItemsSource = allGeographics;
            this.cmbPricelistGeographics.ItemsSource = allGeographics;

            if (this.cmbPricelistLocalization.Items.Count > 0)
                this.cmbPricelistLocalization.SelectedIndex = 0;

            dtpValidFrom.SelectedDate = DateTime.Today;
        }

        #region Selecting file

        /// <summary>
        /// The path is copied only when the dialog returns OK, so cancelling keeps any earlier
        /// path.
        /// </summary>
        private void btnPricelistFilePath_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();
            ofd.Multiselect = false;
            ofd.Filter = this.FindResource("PricelistImportWindowXmlDocuments").ToString();

            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.tblPricelistFilePath.Text = ofd.FileName;
            }
        }

        #endregion

        #region Import methods

        /// <summary>
        /// Disabling also hides the fail and success panels so a new run starts without a stale
        /// result. Enabling leaves them untouched so the last outcome stays visible.
        /// </summary>
        private void ChangeGridsWorkingState(bool isEnabledValue)
        {
            this.grdPricelistFilePath.IsEnabled = isEnabledValue;
            this.grdPricelistGeographics.IsEnabled = isEnabledValue;
            this.grdPricelistLocalization.IsEnabled = isEnabledValue;
            this.grdPricelistValidFrom.IsEnabled = isEnabledValue;
            this.btnStartImport.IsEnabled = isEnabledValue;

            if (!isEnabledValue)
            {
                this.grdFail.Visibility = Visibility.Collapsed;
                this.grdSuccess.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// All three step images are hidden first, so at most one is visible; passing null clears
        /// them all.
        /// </summary>
        private void ChangeProcessingStep(Image imgStep)
        {
            this.imgFirstStep.Visibility = Visibility.Hidden;
            this.imgSecondStep.Visibility = Visibility.Hidden;
            this.imgThirdStep.Visibility = Visibility.Hidden;

            if (imgStep != null)
                imgStep.Visibility = Visibility.Visible;
        }

        private void btnStartImport_Click(object sender, RoutedEventArgs e)
        {
            // EndsWith here is case-sensitive, so "list.xml" passes but "list.XML" is rejected
            // with the message.
            if (this.tblPricelistFilePath.Text.Length == 0 || !System.IO.File.Exists(this.tblPricelistFilePath.Text) || !this.tblPricelistFilePath.Text.EndsWith(".xml"))
            {
                MessageBox.Show("Nezadali jste zdrojový XML soubor, nebo tento soubor už neexistuje.");
                return;
            }

            // The culture is read here on the UI thread and handed to the worker inside the
            // argument.
            PricelistImportArgument arg = new PricelistImportArgument()
            {
                FilePath = this.tblPricelistFilePath.Text,
                LocalizationCulture = (LocalizationCulture) this.cmbPricelistLocalization.SelectedItem
            };

            ChangeGridsWorkingState(false);
            ChangeProcessingStep(this.imgFirstStep);

            // Controls stay disabled from here until one of the completion handlers re-enables
            // them.
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += bwExtractData_DoWork;
            bw.RunWorkerCompleted += bwExtractData_RunWorkerCompleted;
            bw.RunWorkerAsync(arg);
        }

        /// <summary>
        /// Exceptions are stored in Result instead of escaping to e.Error, so the completion
        /// handler tells failure from success by the type of Result.
        /// </summary>
        private void bwExtractData_DoWork(object sender, DoWorkEventArgs e)
        {
            var arg = (PricelistImportArgument)e.Argument;

            try
            {
                e.Result = ServicesRepository.Current.GetService<IProductService>()
                    .ExportPricelistFromXlsXmlFile(arg.FilePath, arg.LocalizationCulture);
            }
            catch (Exception ex)
            {
                e.Result = ex;
            }
        }

        private void bwExtractData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On failure the chain stops here and the second worker is never started.
            if(e.Result is Exception)
            {
                MessageBox.Show("Během importu ceníku nastala chyba:\n\n" + ((Exception)e.Result).Message);
                this.grdFail.Visibility = Visibility.Visible;
                ChangeGridsWorkingState(true);
                ChangeProcessingStep(null);
                return;
            }

            ChangeProcessingStep(this.imgSecondStep);
            selectedLocalizationCulture = (LocalizationCulture)this.cmbPricelistLocalization.SelectedItem;
            // A cleared date picker falls back to today.
            selectedValidFrom = this.dtpValidFrom.SelectedDate ?? DateTime.Today;

            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += bwImportData_DoWork;
            bw.RunWorkerCompleted += bwImportData_RunWorkerCompleted;
            // The extraction result is passed on unchanged as the import worker's argument.
            bw.RunWorkerAsync(e.Result);
        }

        private void bwImportData_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Tuple order is products, product localizations, prices, branches, branch
                // localizations, then the pricelist.
                var extractedData = (Tuple<List<Product>, List<ProductLocalization>, List<Price>, List<ProductBranch>,
                    List<ProductBranchLocalization>, Pricelist>)e.Argument;

                var ctx = AppContext.Current.DataContext;
                var extractedProducts = extractedData.Item1;
                var extractedProductLocalizations = extractedData.Item2;
                var extractedPrices = extractedData.Item3;
                var extractedProductBranches = extractedData.Item4;
                var extractedProductBranchLocalizations = extractedData.Item5;
                var extractedPrimaryPricelist = extractedData.Item6;

                // Products are matched to the database by catalog number only. For a new product,
                // its branch is found through the extracted branch localization's name. That name
                // must already exist locally, or the exception aborts the whole import.
                foreach (var product in extractedProducts)
                {
                    if (!ctx.Products.Any(item => item.CatalogNumber == product.CatalogNumber))
                    {
                        var foreignProductBranch = extractedProductBranches.Where(item => item.ProductBranchId == product.ProductBranchId).First();
                        var foreignProductBranchLocalization = extractedProductBranchLocalizations.Where(item => item.ProductBranchId == foreignProductBranch.ProductBranchId).First();

                        if (ctx.ProductBranchLocalizations.Any(item => item.ProductBranchName == foreignProductBranchLocalization.ProductBranchName))
                        {
                            var newProduct = ObjectFactory.Default.CreateObject<Product>();
                            newProduct.CatalogNumber = product.CatalogNumber;
                            newProduct.Id = product.Id;
                            newProduct.ProductBranchId = ctx.ProductBranchLocalizations.Where(item => item.ProductBranchName == foreignProductBranchLocalization.ProductBranchName).First().ProductBranchId;

                            ctx.AddToProducts(newProduct);
                            // Saved per product, so products and localizations saved before a
                            // later exception remain in the database.
                            ctx.SaveChanges();
                        }
                        else
                            throw new Exception("Neexistující větev produktů.");
                    }

                    // An existing localization for the chosen culture only gets its name replaced.
                    // A new one receives both name and unit.
                    var matchingLocalizations = ctx.ProductLocalizations.Where(item => item.Product.CatalogNumber == product.CatalogNumber && item.LocalizationCultureId == selectedLocalizationCulture.Id).ToList();
                    if (matchingLocalizations.Count > 0)
                        matchingLocalizations.First().ProductName = extractedProductLocalizations.Where(item => item.ProductId == product.Id).First().ProductName;
                    else
                    {
                        var newLocalization = ObjectFactory.Default.CreateObject<ProductLocalization>();
                        newLocalization.LocalizationCultureId = selectedLocalizationCulture.Id;
                        // The local product is looked up again because it may have been inserted
                        // just above with the incoming Id.
                        newLocalization.ProductId = ctx.Products.Where(item => item.CatalogNumber == product.CatalogNumber).First().Id;
                        newLocalization.ProductName = extractedProductLocalizations.Where(item => item.ProductId == product.Id).First().ProductName;
                        newLocalization.ProductUnit = extractedProductLocalizations.Where(item => item.ProductId == product.Id).First().ProductUnit;

                        ctx.AddToProductLocalizations(newLocalization);
                        ctx.SaveChanges();
                    }
                }

                // The user's date overrides whatever valid-from came from the file.
                extractedPrimaryPricelist.ValidFrom = selectedValidFrom;
                var localProducts = new List<Product>();
                // localProducts is filled in the same order as extractedPrices, so index i in the
                // next loop pairs price i with its local product. For example, prices [A, B]
                // produce [product of A, product of B].
                foreach (var price in extractedPrices)
                {
                    var foreignProduct = extractedProducts.Where(item => item.ProductId == price.ProductId).First();
                    localProducts.Add(ctx.Products.Where(item => item.CatalogNumber == foreignProduct.CatalogNumber).First());
                }

                ctx.AddToPricelists(extractedPrimaryPricelist);

                for (int i = 0; i < extractedPrices.Count; i++)
                {
                    var price = extractedPrices[i];
                    // Each price's ProductId is rewritten from the file's product to the matching
                    // local product's Id.
                    price.ProductId = localProducts[i].Id;
                    ctx.AddToPrices(price);
                }

                // A single save commits the pricelist together with all of its prices.
                ctx.SaveChanges();
            }
            catch (Exception ex)
            {
                // e.Result stays null on success, which the completion handler treats as success.
                e.Result = ex;
            }
        }

        private void bwImportData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Controls are re-enabled before either outcome is shown.
            ChangeGridsWorkingState(true);

            if (e.Result is Exception)
            {
                MessageBox.Show("Při importování ceníku se vyskytla chyba. Popis chyby: " + ((Exception)e.Result).Message);
                this.grdFail.Visibility = Visibility.Visible;
                return;
            }

            ChangeProcessingStep(this.imgThirdStep);

            try
            {
                // ShowDialog blocks until the synchronization window closes. Only then is success
                // shown; any exception it throws shows the fail panel instead.
                new Windows.SynchronizationWindow() { Silent = true }.ShowDialog();
                this.grdSuccess.Visibility = Visibility.Visible;
            }
            catch (Exception)
            {
                this.grdFail.Visibility = Visibility.Visible;
            }

            // The step indicator is cleared on both the success and the synchronization-failure
            // paths.
            ChangeProcessingStep(null);
        }

        #endregion
        
        #endregion
    }
}
