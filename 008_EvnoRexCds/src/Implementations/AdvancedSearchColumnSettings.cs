/*
 * Stores the user's advanced-search column list as a per-user application setting.
 */
using System.Configuration;
using System.Collections.Generic;

namespace EvnoRex.Cds.Implementations
{
    public class AdvancedSearchColumnSettings : ApplicationSettingsBase
    {
        [UserScopedSetting]
        [DefaultSettingValue(null)]
        public List<string> ColumnSettings
        {
            get
            {
                // With the null default this cast can return null, so callers must allow for a
                // missing list.
                return (List<string>)this["ColumnSettings"];
            }
            set
            {
                this["ColumnSettings"] = value;
            }
        }
    }
}
