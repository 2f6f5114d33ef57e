/*
 * Adds a public constructor with no body and two empty handlers shaped for the setting-changing
 * and settings-saving events.
 */
namespace Client.Properties {
    
    internal sealed partial class Settings {
        
        public Settings() {
        }
        
        private void SettingChangingEventHandler(object sender, System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e) {
        }
    }
}
