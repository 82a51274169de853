using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using NetFwTypeLib;
using WindowsFirewallControl.Data;
using WindowsFirewallControl.Enums;

namespace WindowsFirewallControl.Classes
{
    /// <summary>
    /// Reaches the firewall's policy and rules, and maps its rules to <see cref="RuleData"/>.
    /// </summary>
    internal static class Firewall
    {
        /// <summary>
        /// The profile types a policy setting is made for one at a time.
        /// </summary>
        internal static readonly NET_FW_PROFILE_TYPE2_[] ProfileTypes =
        {
            NET_FW_PROFILE_TYPE2_.NET_FW_PROFILE2_DOMAIN,
            NET_FW_PROFILE_TYPE2_.NET_FW_PROFILE2_PRIVATE,
            NET_FW_PROFILE_TYPE2_.NET_FW_PROFILE2_PUBLIC
        };

        /// <summary>
        /// The root element of a file holding every rule; a partial policy's is the other one.
        /// </summary>
        private const string CompleteRoot = "CompletePolicy";

        private const string PartialRoot = "PartialPolicy";

        /// <summary>
        /// Gets the firewall's policy.
        /// </summary>
        internal static INetFwPolicy2 Policy
        {
            get { return new NetFwPolicy2(); }
        }

        /// <summary>
        /// Gets the first profile type that is active now.
        /// </summary>
        internal static NET_FW_PROFILE_TYPE2_ CurrentProfileType
        {
            get
            {
                int current = Policy.CurrentProfileTypes;
                return ProfileTypes.First(t => (current & (int)t) != 0);
            }
        }

        /// <summary>
        /// Gets every rule, each with a Guid made from its values, so the same rule keeps it
        /// from call to call.
        /// </summary>
        /// <returns>The rules, those sharing a <see cref="RuleData.Duplicate"/> key marked.</returns>
        internal static List<RuleData> GetRules()
        {
            return Read().Select(r => r.Value).ToList();
        }

        /// <summary>
        /// Adds a rule; a rule both ways is added once each way.
        /// </summary>
        internal static bool CreateRule(RuleData ruleData)
        {
            INetFwRules rules = Policy.Rules;

            if (ruleData.Direction == RuleDirection.BothWays)
            {
                rules.Add(ToFirewallRule(ruleData, RuleDirection.In));
                rules.Add(ToFirewallRule(ruleData, RuleDirection.Out));
            }
            else
            {
                rules.Add(ToFirewallRule(ruleData, ruleData.Direction));
            }

            return true;
        }

        /// <summary>
        /// Turns the rule with that Guid on or off.
        /// </summary>
        /// <returns>False when no rule has the Guid.</returns>
        internal static bool ToggleRule(Guid guid)
        {
            INetFwRule rule = Find(guid);

            if (rule == null)
            {
                return false;
            }

            rule.Enabled = !rule.Enabled;
            return true;
        }

        /// <summary>
        /// Gives the rule with the Guid of <paramref name="ruleData"/> its values.
        /// </summary>
        /// <returns>False when no rule has the Guid.</returns>
        internal static bool ModifyRule(RuleData ruleData)
        {
            return DeleteRule(ruleData.Guid) && CreateRule(ruleData);
        }

        /// <summary>
        /// Deletes the rule with that Guid, and no other of the same name.
        /// </summary>
        /// <returns>False when no rule has the Guid.</returns>
        internal static bool DeleteRule(Guid guid)
        {
            INetFwRule rule = Find(guid);

            if (rule == null)
            {
                return false;
            }

            // The firewall removes rules by name, so the rule gets a name of its own first.
            rule.Name = guid.ToString();
            Policy.Rules.Remove(rule.Name);
            return true;
        }

        /// <summary>
        /// Writes rules to <see cref="FileData.FilePath"/>, through <see cref="FileData.TemporaryFilePath"/>
        /// where that is set.
        /// </summary>
        /// <param name="fileData">Where to write.</param>
        /// <param name="rules">The rules, or null for every rule.</param>
        internal static bool ExportPolicy(FileData fileData, List<RuleData> rules)
        {
            string path = string.IsNullOrEmpty(fileData.TemporaryFilePath) ? fileData.FilePath : fileData.TemporaryFilePath;

            using (var stream = File.Create(path))
            {
                Serializer(rules == null ? CompleteRoot : PartialRoot).Serialize(stream, rules ?? GetRules());
            }

            if (path != fileData.FilePath)
            {
                File.Delete(fileData.FilePath);
                File.Move(path, fileData.FilePath);
            }

            return true;
        }

        /// <summary>
        /// Reads a policy file: a complete one replaces every rule, a partial one adds its rules.
        /// </summary>
        internal static ImportResult ImportPolicy(FileData fileData)
        {
            List<RuleData> rules;
            string root;

            try
            {
                using (var reader = XmlReader.Create(fileData.FilePath))
                {
                    reader.MoveToContent();
                    root = reader.LocalName;
                    rules = (List<RuleData>)Serializer(root).Deserialize(reader);
                }
            }
            catch (Exception e) when (e is IOException || e is InvalidOperationException || e is XmlException || e is UnauthorizedAccessException)
            {
                return ImportResult.Error;
            }

            if (root == CompleteRoot)
            {
                INetFwRules existing = Policy.Rules;

                foreach (INetFwRule rule in existing.Cast<INetFwRule>().ToList())
                {
                    existing.Remove(rule.Name);
                }
            }

            rules.ForEach(r => CreateRule(r));
            return root == CompleteRoot ? ImportResult.CompleteDone : ImportResult.PartialDone;
        }

        /// <summary>
        /// Finds the rule with that Guid.
        /// </summary>
        /// <returns>The rule, or null.</returns>
        private static INetFwRule Find(Guid guid)
        {
            return Read().FirstOrDefault(r => r.Value.Guid == guid).Key;
        }

        /// <summary>
        /// Reads every rule beside its <see cref="RuleData"/>.
        /// </summary>
        private static List<KeyValuePair<INetFwRule, RuleData>> Read()
        {
            var list = new List<KeyValuePair<INetFwRule, RuleData>>();
            var seen = new HashSet<Guid>();

            using (var md5 = MD5.Create())
            {
                foreach (INetFwRule rule in Policy.Rules)
                {
                    RuleData ruleData = ToRuleData(rule);
                    string identity = $"{ruleData.Name}|{ruleData.Description}|{ruleData.Group}|{ruleData.Enabled}|{ruleData.Action}|{ruleData.Duplicate}";

                    // Rules alike in every value are told apart by their order.
                    do
                    {
                        ruleData.Guid = new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(identity)));
                        identity += "|";
                    }
                    while (!seen.Add(ruleData.Guid));

                    list.Add(new KeyValuePair<INetFwRule, RuleData>(rule, ruleData));
                }
            }

            foreach (var group in list.GroupBy(r => r.Value.Duplicate).Where(g => g.Count() > 1))
            {
                foreach (var pair in group)
                {
                    pair.Value.IsDuplicate = true;
                }
            }

            return list;
        }

        /// <summary>
        /// Maps a firewall rule to <see cref="RuleData"/>.
        /// </summary>
        private static RuleData ToRuleData(INetFwRule rule)
        {
            var ruleData = new RuleData
            {
                Name = rule.Name,
                Description = rule.Description,
                Program = rule.ApplicationName,
                ServiceName = rule.serviceName,
                Protocol = rule.Protocol,
                LocalPorts = rule.LocalPorts,
                RemotePorts = rule.RemotePorts,
                LocalAddresses = rule.LocalAddresses,
                RemoteAddresses = rule.RemoteAddresses,
                IcmpTypesAndCodes = rule.IcmpTypesAndCodes,
                InterfaceTypes = rule.InterfaceTypes,
                Group = rule.Grouping,
                Location = rule.Profiles == (int)NET_FW_PROFILE_TYPE2_.NET_FW_PROFILE2_ALL ? (int)Location.All : rule.Profiles,
                Direction = rule.Direction == NET_FW_RULE_DIRECTION_.NET_FW_RULE_DIR_IN ? RuleDirection.In : RuleDirection.Out,
                Enabled = rule.Enabled ? RuleEnabled.Yes : RuleEnabled.No,
                Action = rule.Action == NET_FW_ACTION_.NET_FW_ACTION_ALLOW ? RuleAction.Allow : RuleAction.Block,
                EdgeTraversal = rule.EdgeTraversal ? 1 : 0
            };

            if (rule is INetFwRule3 rule3)
            {
                ruleData.ApplicationPackage = rule3.LocalAppPackageId;
                ruleData.AuthorizedUsers = rule3.RemoteUserAuthorizedList;
                ruleData.AuthorizedComputers = rule3.RemoteMachineAuthorizedList;
                ruleData.LocalUserOwner = rule3.LocalUserOwner;
                ruleData.SecureFlags = rule3.SecureFlags;
            }

            return ruleData;
        }

        /// <summary>
        /// Maps <see cref="RuleData"/> to a new firewall rule going one way.
        /// </summary>
        private static INetFwRule ToFirewallRule(RuleData ruleData, RuleDirection direction)
        {
            return new NetFwRule
            {
                Name = ruleData.Name,
                Description = ruleData.Description,
                ApplicationName = ruleData.Program,
                serviceName = ruleData.ServiceName,
                Protocol = ruleData.Protocol,
                LocalPorts = ruleData.LocalPorts,
                RemotePorts = ruleData.RemotePorts,
                LocalAddresses = ruleData.LocalAddresses,
                RemoteAddresses = ruleData.RemoteAddresses,
                IcmpTypesAndCodes = ruleData.IcmpTypesAndCodes,
                InterfaceTypes = ruleData.InterfaceTypes,
                Grouping = ruleData.Group,
                Profiles = ruleData.Location == (int)Location.All ? (int)NET_FW_PROFILE_TYPE2_.NET_FW_PROFILE2_ALL : ruleData.Location,
                Direction = direction == RuleDirection.In ? NET_FW_RULE_DIRECTION_.NET_FW_RULE_DIR_IN : NET_FW_RULE_DIRECTION_.NET_FW_RULE_DIR_OUT,
                Enabled = ruleData.Enabled == RuleEnabled.Yes,
                Action = ruleData.Action == RuleAction.Allow ? NET_FW_ACTION_.NET_FW_ACTION_ALLOW : NET_FW_ACTION_.NET_FW_ACTION_BLOCK,
                EdgeTraversal = ruleData.EdgeTraversal != 0,
                LocalAppPackageId = ruleData.ApplicationPackage,
                RemoteUserAuthorizedList = ruleData.AuthorizedUsers,
                RemoteMachineAuthorizedList = ruleData.AuthorizedComputers,
                LocalUserOwner = ruleData.LocalUserOwner,
                SecureFlags = ruleData.SecureFlags
            };
        }

        /// <summary>
        /// Gets the serializer of a rule list under that root element.
        /// </summary>
        private static XmlSerializer Serializer(string root)
        {
            return new XmlSerializer(typeof(List<RuleData>), new XmlRootAttribute(root));
        }
    }
}
