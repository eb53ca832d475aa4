/*
 * Keeps configuration values in a dictionary keyed by string, guarded by one lock so reads and
 * writes from several threads do not interleave. Writing an existing key replaces its value.
 */
using System.Collections;
using System.Collections.Generic;

namespace EvnoRex.Cds
{
    public class SystemConfiguration
    {
        private Dictionary<string, object> config_ = new Dictionary<string, object>();
        private object sync_ = new object();

        public virtual object GetConfig(string key) { return GetConfig(key, null); }

        /// <summary>
        /// A missing key returns defaultValue; a stored null is returned as null, not replaced by
        /// the default.
        /// </summary>
        public virtual object GetConfig(string key, object defaultValue)
        {
            object value;

            lock (sync_)
            {
                if (config_.ContainsKey(key))
                    value = config_[key];
                else
                    value = defaultValue;
            }

            return value;
       }

        public virtual void AddConfig(string key, object value)
        {
            DictionaryEntry de = new DictionaryEntry();
            de.Key = key; de.Value = value;

            AddConfig(new DictionaryEntry[] { de });
        }

        public virtual void AddConfig(DictionaryEntry[] entries)
        {
            lock (sync_)
            {
                foreach (DictionaryEntry de in entries)
                {
                    // The key must be a string: another type throws here, leaving earlier entries
                    // of the batch already stored.
                    string key = (string)de.Key;

                    if (config_.ContainsKey(key))
                        config_[key] = de.Value;
                    else
                        config_.Add(key, de.Value);
                }
            }
        }
    }
}
