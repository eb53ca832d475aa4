/*
 * Keeps per-user preferences for the composite lookup: which tab to show, plus saved location and
 * worktype criteria. All three default to null in storage.
 */
using EvnoRex.Cds.Registry;
using System.Configuration;

namespace EvnoRex.Cds.Implementations
{
    public class CompositeLookupSettings : ApplicationSettingsBase
    {
        /// <summary>
        /// Simple or advanced tab.
        /// </summary>
        public enum TabType { SIMPLE, ADVANCED };
        [UserScopedSetting]
        [DefaultSettingValue(null)]
        public TabType TabPreference
        {
            get
            {
                object p = this["TabPreference"];
                // A stored null is read as SIMPLE, so a new user starts on the simple tab.
                return (p == null) ? TabType.SIMPLE : (TabType)p;
            }
            set
            {
                this["TabPreference"] = value;
            }
        }

        [UserScopedSetting]
        [DefaultSettingValue(null)]
        public Criterion Location
        {
            get
            {
                // Unlike TabPreference, no default is substituted here, so callers get null when
                // nothing has been saved yet.
                Criterion c = (Criterion)this["Location"];
                return c;
            }
            set
            {
                this["Location"] = value;
            }
        }
        [UserScopedSetting]
        [DefaultSettingValue(null)]
        public Criterion Worktype
        {
            get
            {
                // Like Location, this returns null until a value has been saved.
                Criterion c = (Criterion)this["Worktype"];
                return c;
            }
            set
            {
                this["Worktype"] = value;
            }
        }

    }
}
