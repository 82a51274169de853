using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.Win32;
using WindowsFirewallControl.Enums;
using WindowsFirewallControl.Services;

namespace WindowsFirewallControl.Classes
{
    /// <summary>
    /// Reads and writes the service's own settings, each a value of the Global key under its
    /// <see cref="Settings"/> name.
    /// </summary>
    internal static class SettingsStore
    {
        /// <summary>
        /// Reads a setting; one never written gives the type's default.
        /// </summary>
        /// <typeparam name="T">A string, a list of strings, a bool, an int or an enum.</typeparam>
        /// <param name="name">The setting.</param>
        /// <returns>The stored value.</returns>
        internal static T Get<T>(Settings name)
        {
            using (RegistryKey key = new UserSettingsService().GetKey(SettingsScope.Global))
            {
                object value = key.GetValue(name.ToString());

                if (value == null)
                {
                    return default(T);
                }

                if (typeof(T) == typeof(List<string>))
                {
                    return (T)(object)new List<string>((string[])value);
                }

                if (typeof(T) == typeof(string))
                {
                    return (T)(object)value.ToString();
                }

                // Numbers, bools and enums are stored as DWords; an imported one may be text.
                int number = Convert.ToInt32(value, CultureInfo.InvariantCulture);

                if (typeof(T) == typeof(bool))
                {
                    return (T)(object)(number != 0);
                }

                return typeof(T).IsEnum ? (T)Enum.ToObject(typeof(T), number) : (T)(object)number;
            }
        }

        /// <summary>
        /// Writes a setting; null removes it.
        /// </summary>
        /// <param name="name">The setting.</param>
        /// <param name="value">A string, a list of strings, a bool, an int or an enum.</param>
        /// <returns>True once written.</returns>
        internal static bool Set(Settings name, object value)
        {
            using (RegistryKey key = new UserSettingsService().GetKey(SettingsScope.Global, true))
            {
                switch (value)
                {
                    case null:
                        key.DeleteValue(name.ToString(), false);
                        break;
                    case List<string> list:
                        key.SetValue(name.ToString(), list.ToArray(), RegistryValueKind.MultiString);
                        break;
                    case string text:
                        key.SetValue(name.ToString(), text, RegistryValueKind.String);
                        break;
                    default:
                        key.SetValue(name.ToString(), Convert.ToInt32(value, CultureInfo.InvariantCulture), RegistryValueKind.DWord);
                        break;
                }
            }

            return true;
        }
    }
}
