using System;
using System.Collections.Generic;
using System.Xml;
using Microsoft.Win32;
using WindowsFirewallControl.Classes;
using WindowsFirewallControl.Data;
using WindowsFirewallControl.Enums;

namespace WindowsFirewallControl.Services
{
	//-----------------------------------------------------------------------
	/// <summary>
	///  Provides user settings access methods.
	/// </summary>
	internal class UserSettingsService
	{
		#region methods

		/// <summary>
		/// Gets the application settings inside Windows registry.
		/// </summary>
		/// <returns>List of parameters.</returns>
		internal List<SettingsData> GetSettings(SettingsScope settingsScope)
		{
			var list = new List<SettingsData>();
			var key = GetKey(settingsScope);

			if (key == null)
				return list;

			foreach (string name in key.GetValueNames())
			{
				// These two values are never returned here, so they never reach an export.
				if (name == "Activation Code")
					continue;

				if (name == "LastDay")
					continue;

				var value = new SettingsData()
				{
					Name = name,
					Type = key.GetValueKind(name).ToString(),
					Value = key.GetValue(name, "").ToString(),
					Scope = settingsScope
				};

				list.Add(value);
			}

			// The key is only disposed on this path; an exception thrown in the loop skips it.
			key.Dispose();

			return list;
		}

		/// <summary>
		/// Read the file to get the application settings inside and retrun a list of parameters.
		/// </summary>
		/// <param name="filePath">Contain the path of the file.</param>
		/// <returns>List of parameters.</returns>
		internal List<SettingsData> ReadSettings(string filePath)
		{
			var list = new List<SettingsData>();
			var settingsXml = new XmlDocument();
			// With no resolver, external entities and DTDs in the file are not fetched.
			settingsXml.XmlResolver = null;
			settingsXml.Load(filePath);

			if (settingsXml.DocumentElement == null)
				return list;

			foreach (XmlNode node in settingsXml.DocumentElement.ChildNodes)
			{
				// Each element needs Name, Value, Type and Scope attributes; a missing attribute
				// or an unknown Scope throws and aborts the whole read.
				if (node.Attributes != null)
				{
					var sData = new SettingsData()
					{
						Name = node.Attributes["Name"].InnerText,
						Value = node.Attributes["Value"].InnerText,
						Type = node.Attributes["Type"].InnerText,
						Scope = (SettingsScope)Enum.Parse(typeof(SettingsScope), node.Attributes["Scope"].InnerText)
					};
					list.Add(sData);
				}
			}

			return list;
		}

		/// <summary>
		/// Update Windows registry with application settings.
		/// </summary>
		/// <param name="settings">Application settings.</param>
		internal bool WriteSettings(List<SettingsData> settings, SettingsScope scope)
		{
			bool written = true;

			using (var key = GetKey(scope, true))
			{
				if (key != null)
				{
					foreach (var setting in settings)
					{
						try
						{
							// Type must be a RegistryValueKind name such as "String" or "DWord". A
							// setting that fails is skipped, the others are still written, and
							// false is returned.
							key.SetValue(setting.Name, setting.Value, (RegistryValueKind)Enum.Parse(typeof(RegistryValueKind), setting.Type));
						}
						catch
						{
							written = false;
						}
					}
				}
			}

			return written;
		}

		/// <summary>
		/// Clears all user or admin settings inside the Windows registry.
		/// </summary>
		internal bool ClearSettings(SettingsScope scope)
		{
			switch (scope)
			{
				case SettingsScope.User:
					// The user scope deletes the whole vendor subtree, not just this program's
					// key, and a missing subtree is not an error.
					using (var key = Registry.CurrentUser.OpenSubKey("Software", true))
					{
						if (key != null)
							key.DeleteSubKeyTree("VelriLor.org", false);
					}
					break;

				case SettingsScope.Global:
					using (var key = GetKey(scope, true))
					{
						if (key != null)
						{
							// The machine scope deletes only the values and keeps the key itself.
							foreach (var name in key.GetValueNames())
								key.DeleteValue(name, false);
						}
					}
					break;
			}

			return true;
		}

		/// <summary>
		/// Gets the registry key for settings.
		/// </summary>
		/// <param name="scope">APplication scope.</param>
		/// <param name="writable">Indicates whether or not the returned key should be writable.</param>
		/// <returns>RegistryKey.</returns>
		internal RegistryKey GetKey(SettingsScope scope, bool writable = false)
		{
			switch (scope)
			{
				case SettingsScope.User:
					return Registry.CurrentUser.CreateSubKey(@"Software\VelriLor.org\Windows Firewall Control", writable);
				// Every scope other than User maps to the machine key.
				default:
					return Registry.LocalMachine.CreateSubKey(@"Software\Classes\CLSID\{WD2827D4-F8E0-B379-I229-D89D12E4642A}", writable);
			}
		}

		#endregion
	}
	//-----------------------------------------------------------------------
}
