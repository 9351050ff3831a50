using System.Configuration;

namespace OTProgramTool.Properties
{
    internal sealed partial class Settings
    {
        public Settings()
        {
            // Every setting is marked as set before saving, so the settings store writes its
            // value; Mono writes an unset one empty, which then reads back in place of its default.
            SettingsSaving += (sender, e) =>
            {
                foreach (SettingsProperty property in Properties)
                    this[property.Name] = this[property.Name];
            };
        }
    }
}
