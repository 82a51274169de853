using Microsoft.Win32;
using WindowsFirewallControl.Classes;
using WindowsFirewallControl.Logger;

namespace WindowsFirewallControl.Services
{
	/// <summary>
	/// Provides the names used for profile rules and rule groups.
	/// </summary>
	internal class ProfilesService
	{
		#region fields

		/// <summary>
		/// These strings are names given to rules and groups this service creates, so changing one
		/// leaves rules made under the old name unmatched.
		/// </summary>
		public static string InboundRule = "High Filtering profile - Block inbound connections";
		public static string OutboundRule = "High Filtering profile - Block outbound connections";
		public static string DefaultGroup = "Windows Firewall Control";
		public static string TemporaryGroup = "Temporary Rules";
		public static string Unauthorized = "U - ";

		#endregion
	}
}
