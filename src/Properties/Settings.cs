namespace EvriTec.Properties
{
    internal sealed partial class Settings
    {
        public Settings()
        {
            // Mono writes a setting that was read but not changed as an empty value; setting each
            // value again before a save keeps it.
            this.SettingsSaving += delegate
            {
                foreach (System.Configuration.SettingsPropertyValue value in this.PropertyValues)
                    value.PropertyValue = value.PropertyValue;
            };
        }
    }
}
