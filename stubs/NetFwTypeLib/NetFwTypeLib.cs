// Stand-in for the Windows firewall API (FirewallAPI.dll's COM interfaces), which exists only on
// Windows. It keeps the firewall's state for the whole process, as the real firewall keeps it for
// the machine: enabled, inbound Block, outbound Allow and no rules until changed.
using System.Collections;
using System.Collections.Generic;

namespace NetFwTypeLib
{
    public enum NET_FW_PROFILE_TYPE2_
    {
        NET_FW_PROFILE2_DOMAIN = 1,
        NET_FW_PROFILE2_PRIVATE = 2,
        NET_FW_PROFILE2_PUBLIC = 4,
        NET_FW_PROFILE2_ALL = 0x7FFFFFFF
    }

    public enum NET_FW_ACTION_
    {
        NET_FW_ACTION_BLOCK = 0,
        NET_FW_ACTION_ALLOW = 1,
        NET_FW_ACTION_MAX = 2
    }

    public enum NET_FW_RULE_DIRECTION_
    {
        NET_FW_RULE_DIR_IN = 1,
        NET_FW_RULE_DIR_OUT = 2,
        NET_FW_RULE_DIR_MAX = 3
    }

    public interface INetFwRule
    {
        string Name { get; set; }
        string Description { get; set; }
        string ApplicationName { get; set; }
        string serviceName { get; set; }
        int Protocol { get; set; }
        string LocalPorts { get; set; }
        string RemotePorts { get; set; }
        string LocalAddresses { get; set; }
        string RemoteAddresses { get; set; }
        string IcmpTypesAndCodes { get; set; }
        NET_FW_RULE_DIRECTION_ Direction { get; set; }
        string InterfaceTypes { get; set; }
        bool Enabled { get; set; }
        string Grouping { get; set; }
        int Profiles { get; set; }
        bool EdgeTraversal { get; set; }
        NET_FW_ACTION_ Action { get; set; }
    }

    public interface INetFwRule3 : INetFwRule
    {
        string LocalAppPackageId { get; set; }
        string LocalUserOwner { get; set; }
        string RemoteUserAuthorizedList { get; set; }
        string RemoteMachineAuthorizedList { get; set; }
        int SecureFlags { get; set; }
    }

    public interface INetFwRules : IEnumerable
    {
        int Count { get; }

        void Add(INetFwRule rule);

        void Remove(string name);
    }

    public interface INetFwPolicy2
    {
        int CurrentProfileTypes { get; }

        INetFwRules Rules { get; }

        bool get_FirewallEnabled(NET_FW_PROFILE_TYPE2_ profileType);

        void set_FirewallEnabled(NET_FW_PROFILE_TYPE2_ profileType, bool value);

        bool get_BlockAllInboundTraffic(NET_FW_PROFILE_TYPE2_ profileType);

        NET_FW_ACTION_ get_DefaultInboundAction(NET_FW_PROFILE_TYPE2_ profileType);

        NET_FW_ACTION_ get_DefaultOutboundAction(NET_FW_PROFILE_TYPE2_ profileType);

        void set_DefaultOutboundAction(NET_FW_PROFILE_TYPE2_ profileType, NET_FW_ACTION_ value);

        void RestoreLocalFirewallDefaults();
    }

    public class NetFwRule : INetFwRule3
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string ApplicationName { get; set; }
        public string serviceName { get; set; }
        public int Protocol { get; set; } = 256;
        public string LocalPorts { get; set; } = "*";
        public string RemotePorts { get; set; } = "*";
        public string LocalAddresses { get; set; } = "*";
        public string RemoteAddresses { get; set; } = "*";
        public string IcmpTypesAndCodes { get; set; }
        public NET_FW_RULE_DIRECTION_ Direction { get; set; } = NET_FW_RULE_DIRECTION_.NET_FW_RULE_DIR_IN;
        public string InterfaceTypes { get; set; } = "All";
        public bool Enabled { get; set; }
        public string Grouping { get; set; }
        public int Profiles { get; set; } = (int)NET_FW_PROFILE_TYPE2_.NET_FW_PROFILE2_ALL;
        public bool EdgeTraversal { get; set; }
        public NET_FW_ACTION_ Action { get; set; } = NET_FW_ACTION_.NET_FW_ACTION_ALLOW;
        public string LocalAppPackageId { get; set; }
        public string LocalUserOwner { get; set; }
        public string RemoteUserAuthorizedList { get; set; }
        public string RemoteMachineAuthorizedList { get; set; }
        public int SecureFlags { get; set; }
    }

    public class NetFwPolicy2 : INetFwPolicy2
    {
        private static readonly object Sync = new object();
        private static readonly NetFwRules AllRules = new NetFwRules();
        private static readonly Dictionary<NET_FW_PROFILE_TYPE2_, bool> Enabled = new Dictionary<NET_FW_PROFILE_TYPE2_, bool>();
        private static readonly Dictionary<NET_FW_PROFILE_TYPE2_, NET_FW_ACTION_> Outbound = new Dictionary<NET_FW_PROFILE_TYPE2_, NET_FW_ACTION_>();

        static NetFwPolicy2()
        {
            new NetFwPolicy2().RestoreLocalFirewallDefaults();
        }

        public int CurrentProfileTypes
        {
            // Always Private in this stub. The real property returns the bitmask of the profiles
            // active on the machine, which can combine several.
            get { return (int)NET_FW_PROFILE_TYPE2_.NET_FW_PROFILE2_PRIVATE; }
        }

        public INetFwRules Rules
        {
            get { return AllRules; }
        }

        public bool get_FirewallEnabled(NET_FW_PROFILE_TYPE2_ profileType)
        {
            lock (Sync)
            {
                return Enabled[profileType];
            }
        }

        public void set_FirewallEnabled(NET_FW_PROFILE_TYPE2_ profileType, bool value)
        {
            lock (Sync)
            {
                Enabled[profileType] = value;
            }
        }

        public bool get_BlockAllInboundTraffic(NET_FW_PROFILE_TYPE2_ profileType)
        {
            // Always false in this stub, for every profile. The real call returns that profile's
            // block-all-inbound setting.
            return false;
        }

        public NET_FW_ACTION_ get_DefaultInboundAction(NET_FW_PROFILE_TYPE2_ profileType)
        {
            // Always Block in this stub, ignoring the profile. The real call returns each
            // profile's configured default inbound action.
            return NET_FW_ACTION_.NET_FW_ACTION_BLOCK;
        }

        public NET_FW_ACTION_ get_DefaultOutboundAction(NET_FW_PROFILE_TYPE2_ profileType)
        {
            lock (Sync)
            {
                return Outbound[profileType];
            }
        }

        public void set_DefaultOutboundAction(NET_FW_PROFILE_TYPE2_ profileType, NET_FW_ACTION_ value)
        {
            lock (Sync)
            {
                Outbound[profileType] = value;
            }
        }

        public void RestoreLocalFirewallDefaults()
        {
            lock (Sync)
            {
                foreach (NET_FW_PROFILE_TYPE2_ profileType in new[] { NET_FW_PROFILE_TYPE2_.NET_FW_PROFILE2_DOMAIN, NET_FW_PROFILE_TYPE2_.NET_FW_PROFILE2_PRIVATE, NET_FW_PROFILE_TYPE2_.NET_FW_PROFILE2_PUBLIC })
                {
                    Enabled[profileType] = true;
                    Outbound[profileType] = NET_FW_ACTION_.NET_FW_ACTION_ALLOW;
                }

                // Leaves no rules at all. The real RestoreLocalFirewallDefaults puts back the
                // Windows default rule set.
                AllRules.Clear();
            }
        }
    }

    internal class NetFwRules : INetFwRules
    {
        private readonly List<INetFwRule> rules = new List<INetFwRule>();

        public int Count
        {
            get { lock (rules) { return rules.Count; } }
        }

        public void Add(INetFwRule rule)
        {
            lock (rules)
            {
                rules.Add(rule);
            }
        }

        /// <summary>
        /// Removes the first rule of that name, as the firewall does.
        /// </summary>
        public void Remove(string name)
        {
            lock (rules)
            {
                int index = rules.FindIndex(r => r.Name == name);

                if (index >= 0)
                {
                    rules.RemoveAt(index);
                }
            }
        }

        public IEnumerator GetEnumerator()
        {
            lock (rules)
            {
                return rules.ToArray().GetEnumerator();
            }
        }

        internal void Clear()
        {
            lock (rules)
            {
                rules.Clear();
            }
        }
    }
}
