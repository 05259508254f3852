namespace GarbeVia.PresentationLayer.Properties {
    
    
    internal sealed class Settings {
        
        public Settings() {
        }
        
        private void Settings_SettingsLoaded(object sender, global::System.Configuration.SettingsLoadedEventArgs e) {
        }
    }
}
