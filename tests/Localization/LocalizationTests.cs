using System;
using System.Collections.Generic;
using System.Reflection;
using Xunit;

namespace Tests
{
    public class LocalizationTests
    {
        // Every strongly typed string resolves through its class's ResourceManager, so a wrong
        // manifest name or a missing key shows up here as an exception or an empty value.
        [Fact]
        public void EveryLocalizedStringIsPresent()
        {
            Assembly asm = typeof(EvnoRex.Cds.Localization.Dialogs_Errors).Assembly;
            List<string> missing = new List<string>();
            int count = 0;
            foreach (Type type in asm.GetTypes())
            {
                foreach (PropertyInfo prop in type.GetProperties(BindingFlags.Public | BindingFlags.Static))
                {
                    if (prop.PropertyType != typeof(string))
                        continue;
                    count++;
                    string value = null;
                    try { value = (string)prop.GetValue(null, null); }
                    catch (TargetInvocationException e) { missing.Add(type.FullName + "." + prop.Name + ": " + e.InnerException.Message); continue; }
                    if (string.IsNullOrEmpty(value))
                        missing.Add(type.FullName + "." + prop.Name);
                }
            }
            Assert.Empty(missing);
            Assert.Equal(268, count);
        }
    }
}
