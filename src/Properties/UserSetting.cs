/*
 * Hooks the SettingsSaving event of both settings classes so every property is reassigned its own
 * value before each save.
 */
namespace VolumeHelper.Properties {
    using System.Configuration;
    
    //Mono 把未改动的设置存为空值（Keys 还会出错）：保存前把每个设置的值重新赋给它
    internal sealed partial class UserSetting {
        
        public UserSetting() {
            this.SettingsSaving += (sender, e) => Touch(this);
        }
        
        internal static void Touch(ApplicationSettingsBase settings) {
            foreach (SettingsProperty property in settings.Properties) {
                // Reading and then writing each value through the indexer leaves it unchanged but
                // sets it explicitly.
                settings[property.Name] = settings[property.Name];
            }
        }
    }
    
    internal sealed partial class scheduledtask {
        
        public scheduledtask() {
            this.SettingsSaving += (sender, e) => UserSetting.Touch(this);
        }
    }
}
