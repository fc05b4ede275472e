namespace NorvaLix.Properties {
    
    internal sealed partial class Settings {
        
        public Settings() {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }
        
        /// <summary>
        /// Under Mono, Save stores a setting that still holds its default as an empty value, so a
        /// first start's saves would turn ApplicationLanguage "DE" into "" for good. Setting each
        /// value to itself has Save store it as it is.
        /// </summary>
        private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e) {
            foreach (System.Configuration.SettingsPropertyValue value in this.PropertyValues) {
                value.PropertyValue = value.PropertyValue;
            }
        }
    }
}
