/*
 * Wizard page where the user picks the building type, the region and the building placement for
 * the order. PagePreparation resolves the order's country from its cultures, fills both combo
 * boxes, restores earlier selections by index, and then binds the combo selections two-way to
 * Order.BuildingType and Order.BetaRegion through localization converters. The region list shows
 * the country's active regions plus the order's current region if that region is inactive, sorted
 * by BetaIdNumber. Continuing is allowed only when a region is chosen and the placement text is
 * not blank.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using GarbeVia.BusinessLayer;
using AppContext = GarbeVia.BusinessLayer.AppContext;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Services;
using GarbeVia.PresentationLayer.Converters;

namespace GarbeVia.PresentationLayer.Components.WizardPages.WizardBase
{
    public partial class ProjectInformation : UserControl, IWizardPage
    {
        public ProjectInformation()
        {
            InitializeComponent();
            // The control is its own DataContext, so the binding paths "Order.BuildingType" and
            // "Order.BetaRegion" resolve against the Order property.
            DataContext = this;
        }

        public bool CanContinue
        {
            // Because IsFilledProperly shows an error box, reading CanContinue on an incomplete
            // page also shows that box.
            get { return IsFilledProperly(); }
        }

        public bool CanReturn
        {
            get { return true; }
        }

        /// <summary>
        /// Both checks always run, and a single message reports any failure. An index of -1 means
        /// no region is selected, and whitespace-only placement text counts as empty.
        /// </summary>
        public bool IsFilledProperly()
        {
            bool filled = true;

            if (cmbRegions.SelectedIndex == -1)
                filled = false;

            if (string.IsNullOrWhiteSpace(tbBuildingPlacement.Text))
                filled = false;

            if (!filled)
                MessageBox.Show(Application.Current.Resources["ProjectInformationErrorText"].ToString(), Application.Current.Resources["Error"].ToString(), MessageBoxButton.OK, MessageBoxImage.Hand);

            return filled;
        }

        public void PageRefresh()
        {
            cmbBuildingType.Focus();
        }

        public void PagePreparation()
        {
            IGeographicService geoService = ServicesRepository.Current.GetService<IGeographicService>();
            // Replaces the order's country with the one the geographic service resolves from the
            // geographic and interface cultures. The map image and region list below depend on it.
            Order.BetaCountry = geoService.GetBetaCountry(Order.GeographicCulture, Order.InterfaceCulture).BetaCountry;

            imgBetaCountry.Source = Order.ImagePathResolver.RegionMapFilePath;

            cmbRegions.ItemsSource = GetEligibleRegions();


            IOrderService orderService = ServicesRepository.Current.GetService<IOrderService>();
            cmbBuildingType.ItemsSource = orderService.GetAllBuildingTypeLocalizations(Order.InterfaceCulture);

            // Ak existuje objednavka, nebudeme menit hodnoty
            if (this.Tag != null && ((Windows.Wizard)this.Tag).IsOrderLoadedFromFile)
            {
                SelecteSelectedRegion();
            }

            // Select proper (not localized) BuildingType

            IList<BuildingType> buildingTypes = AppContext.Current.DataContext.BuildingTypes.ToList();

            if (Order.BuildingType != null)
            {
                for (int i = 0; i < buildingTypes.Count; i++)
                {
                    // This assumes the localized list in cmbBuildingType is in the same order as
                    // DataContext.BuildingTypes, since only the index is carried over.
                    if (buildingTypes[i].BuildingTypeId == Order.BuildingType.BuildingTypeId)
                        cmbBuildingType.SelectedIndex = i;
                }

            }


            // The binding is attached after the index-based selection. From then on, the selection
            // is converted to and from Order.BuildingType using the default interface culture, not
            // Order.InterfaceCulture, and written back on every change.
            Binding buildingTypeBinding = new Binding();
            buildingTypeBinding.Mode = BindingMode.TwoWay;
            buildingTypeBinding.Converter = new BuildingTypeToBuildingTypeLocalizationConverter();
            buildingTypeBinding.ConverterParameter = BusinessLayer.Settings.DefaultSettings.DefaultInterfaceCulture;
            buildingTypeBinding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            buildingTypeBinding.Path = new PropertyPath("Order.BuildingType");
            cmbBuildingType.SetBinding(System.Windows.Controls.ComboBox.SelectedItemProperty, buildingTypeBinding);


            Binding betaRegionBinding = new Binding();
            betaRegionBinding.Mode = BindingMode.TwoWay;
            betaRegionBinding.Converter = new BetaRegionToBetaRegionLocalizationConverter();
            betaRegionBinding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            betaRegionBinding.ConverterParameter = BusinessLayer.Settings.DefaultSettings.DefaultInterfaceCulture;
            betaRegionBinding.Path = new PropertyPath("Order.BetaRegion");
            cmbRegions.SetBinding(System.Windows.Controls.ComboBox.SelectedItemProperty, betaRegionBinding);
        }

        public Order Order { get; set; }


        public List<IEssentialRow> EssentialRows
        {
            get
            {
                return new List<IEssentialRow>();
            }
        }

        private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            tbBuildingPlacement.Focus();

            // A hidden "unselected" hint means a region was chosen earlier, so the selection is
            // restored from Order.BetaRegion when the control reloads.
            if (tblUnselectedRegion.Visibility == Visibility.Hidden)
            {
                SelecteSelectedRegion();
            }
        }
        
        private void cmbRegions_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The hint is only hidden here, never shown again.
            if (cmbRegions.SelectedIndex != -1)
                tblUnselectedRegion.Visibility = Visibility.Hidden;
        }

        private void SelecteSelectedRegion()
        {
            List<BetaRegion> regions = GetEligibleRegions();

            // The index is taken from GetEligibleRegions, which builds the same sorted list as the
            // combo's ItemsSource. This requires Order.BetaRegion to be set.
            for (int i = 0; i < regions.Count; i++)
            {
                if (regions[i].BetaRegionId == Order.BetaRegion.BetaRegionId)
                    cmbRegions.SelectedIndex = i;
            }
        }

        /// <summary>
        /// Example: active regions with BetaIdNumber 3 and 1, and an inactive order region numbered
        /// 2, give the list 1, 2, 3. An inactive region is kept only when it is the order's current
        /// one.
        /// </summary>
        private List<BetaRegion> GetEligibleRegions()
        {
            // choose active regions
            List<BetaRegion> regions = Order.BetaCountry.BetaRegions.Where(item => item.IsActive).ToList();

            // get not active region
            if (Order.BetaRegion != null && Order.BetaCountry.BetaRegions.Where(item => !item.IsActive).Any(item => item.BetaRegionId == Order.BetaRegion.BetaRegionId))
            {
                var toRemove = Order.BetaCountry.BetaRegions.Where(item => item.BetaRegionId == Order.BetaRegion.BetaRegionId).FirstOrDefault();
                // If no matching region is found, the order is switched to the country's first
                // region, which changes Order as a side effect.
                if (toRemove == null)
                    Order.BetaRegion = Order.BetaCountry.BetaRegions.First();
                else
                    regions.Add(toRemove);
            }

            return regions.OrderBy(item => item.BetaIdNumber).ToList(); ;
        }
    }
}
