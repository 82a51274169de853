using System.Linq;
using Microsoft.Win32;
using NetFwTypeLib;
using WindowsFirewallControl.Classes;
using WindowsFirewallControl.Data;
using WindowsFirewallControl.Enums;
using WindowsFirewallControl.Logger;

namespace WindowsFirewallControl.Services
{
	/// <summary>
	/// Provides the names used for profile rules and rule groups, and sets and reads the profile.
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
		#region methods

		/// <summary>
		/// Reads the profile back from the state of the current profile type.
		/// </summary>
		/// <returns>Disabled when the firewall is off, High when both profile rules are on, else
		/// Medium or Low by the outbound default.</returns>
		internal static Profile GetProfile()
		{
			INetFwPolicy2 policy = Firewall.Policy;
			NET_FW_PROFILE_TYPE2_ type = Firewall.CurrentProfileType;

			if (!policy.get_FirewallEnabled(type))
				return Profile.Disabled;

			var enabled = Firewall.GetRules().Where(r => r.Group == DefaultGroup && r.Enabled == RuleEnabled.Yes).Select(r => r.Name).ToList();

			if (enabled.Contains(InboundRule) && enabled.Contains(OutboundRule))
				return Profile.High;

			return policy.get_DefaultOutboundAction(type) == NET_FW_ACTION_.NET_FW_ACTION_BLOCK ? Profile.Medium : Profile.Low;
		}

		/// <summary>
		/// Sets the profile for every profile type.
		/// </summary>
		/// <returns>False for NotSet.</returns>
		internal static bool SetProfile(Profile profile)
		{
			if (profile == Profile.NotSet)
				return false;

			INetFwPolicy2 policy = Firewall.Policy;

			foreach (NET_FW_PROFILE_TYPE2_ type in Firewall.ProfileTypes)
			{
				policy.set_FirewallEnabled(type, profile != Profile.Disabled);

				if (profile == Profile.Medium || profile == Profile.Low)
					policy.set_DefaultOutboundAction(type, profile == Profile.Medium ? NET_FW_ACTION_.NET_FW_ACTION_BLOCK : NET_FW_ACTION_.NET_FW_ACTION_ALLOW);
			}

			if (profile == Profile.Disabled)
				return true;

			foreach (RuleData rule in Firewall.GetRules().Where(r => r.Group == DefaultGroup && (r.Name == InboundRule || r.Name == OutboundRule)))
				Firewall.DeleteRule(rule.Guid);

			if (profile == Profile.High)
			{
				foreach (var direction in new[] { RuleDirection.In, RuleDirection.Out })
				{
					Firewall.CreateRule(new RuleData
					{
						Name = direction == RuleDirection.In ? InboundRule : OutboundRule,
						Group = DefaultGroup,
						Direction = direction,
						Action = RuleAction.Block,
						Enabled = RuleEnabled.Yes,
						Location = (int)Location.All,
						Protocol = 256
					});
				}
			}

			return true;
		}

		#endregion
	}
}
