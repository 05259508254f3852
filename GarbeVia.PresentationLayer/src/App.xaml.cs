using System;
using System.Globalization;
using System.Threading;
using System.Windows;
using System.Windows.Markup;
using GarbeVia.BusinessLayer;
using AppContext = GarbeVia.BusinessLayer.AppContext;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Services;

namespace GarbeVia.PresentationLayer
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// The interface culture is read once here; a change in the settings takes effect after the
        /// restart SettingsControl offers. Welcome (the StartupUri) then shows the login.
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            LocalizationCulture interfaceCulture = Settings.DefaultSettings.DefaultInterfaceCulture;
            CultureInfo culture = new CultureInfo(interfaceCulture.Name);

            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
            CultureInfo.DefaultThreadCurrentCulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;
            AppContext.Current.CultureInfo = culture;
            // Bindings format and parse numbers with the element's Language, not the thread culture.
            FrameworkElement.LanguageProperty.OverrideMetadata(typeof(FrameworkElement),
                new FrameworkPropertyMetadata(XmlLanguage.GetLanguage(culture.IetfLanguageTag)));

            string literalsFile = ServicesRepository.Current.GetService<IGeographicService>().ResolveLiteralsFileForCulture(interfaceCulture);
            Resources.MergedDictionaries.Add(new ResourceDictionary { Source = new Uri(literalsFile, UriKind.Relative) });

            base.OnStartup(e);
        }
    }
}
