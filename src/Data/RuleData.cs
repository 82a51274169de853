/*
 * Holds the fields of one firewall rule in an object that tells listeners when its values change.
 * It also builds a lowercase key from most of its fields, so two rules can be compared for
 * duplicates. Most properties raise PropertyChanged only when their value actually changes, while
 * a few are plain auto-properties that never notify. DeepCopy gives a field-by-field clone, and
 * Refresh sends a single notification without changing any data.
 */
using System;
using System.ComponentModel;
using WindowsFirewallControl.Enums;

namespace WindowsFirewallControl.Data
{
    public class RuleData : INotifyPropertyChanged
    {
        private RuleAction m_Action;
        private string m_Description;
        private RuleDirection m_Direction;
        private RuleEnabled m_Enabled;
        private string m_Group;
        private string m_InterfaceTypes;
        private string m_LocalPorts;
        private string m_LocalAddresses;
        private int m_Location;
        private string m_Name;
        private int m_Protocol;
        private string m_RemoteAddresses;
        private string m_RemotePorts;
        private string m_ServiceName;
        private string m_Program;
        private string m_IcmpTypes;

        /// <summary>
        /// Built by joining the fields below with no separators and lowering the result with the
        /// invariant culture. Name, Action, Enabled, Description and Group are left out, so two
        /// rules that differ only in those give the same key. Null strings add nothing, and enums
        /// add their member names: Program "C:\A.exe", Location 0, Direction Out, RemotePorts
        /// "443", Protocol 6, EdgeTraversal 0 and all other fields null give "c:\a.exe0out44360".
        /// </summary>
        public string Duplicate
        {
            get { return (Program + this.LocalPorts + this.LocalAddresses + this.Location + this.Direction + this.RemotePorts + this.RemoteAddresses + this.Protocol + this.EdgeTraversal + this.InterfaceTypes + this.IcmpTypesAndCodes + this.ServiceName + this.ApplicationPackage).ToLowerInvariant(); }
        }

        public RuleAction Action
        {
            get { return m_Action; }
            set
            {
                // Each guarded setter in this class assigns and notifies only when the new value
                // differs, so setting the same value again raises nothing. For strings, !=
                // compares the characters, not the references.
                if (m_Action != value)
                {
                    m_Action = value;
                    OnPropertyChanged("Action");
                }
            }
        }

        public string Description
        {
            get { return m_Description; }
            set
            {
                if (m_Description != value)
                {
                    m_Description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        public RuleDirection Direction
        {
            get { return m_Direction; }
            set
            {
                if (m_Direction != value)
                {
                    m_Direction = value;
                    OnPropertyChanged("Direction");
                }
            }
        }

        /// <summary>
        /// This auto-property never raises PropertyChanged, even though its value is part of
        /// Duplicate.
        /// </summary>
        public int EdgeTraversal { get; set; }

        public RuleEnabled Enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled != value)
                {
                    m_Enabled = value;
                    OnPropertyChanged("Enabled");
                }
            }
        }

        public string Group
        {
            get { return m_Group; }
            set
            {
                if (m_Group != value)
                {
                    m_Group = value;
                    OnPropertyChanged("Group");
                }
            }
        }

        public string IcmpTypesAndCodes
        {
            get { return m_IcmpTypes; }
            // Unlike the other setters, this one has no equality check, so it notifies on every
            // assignment, even when the value is the same.
            set
            {
                m_IcmpTypes = value;
                OnPropertyChanged("IcmpTypesAndCodes");
            }
        }

        public string InterfaceTypes
        {
            get { return m_InterfaceTypes; }
            set
            {
                if (m_InterfaceTypes != value)
                {
                    m_InterfaceTypes = value;
                    OnPropertyChanged("InterfaceTypes");
                }
            }
        }

        public string LocalPorts
        {
            get { return m_LocalPorts; }
            set
            {
                if (m_LocalPorts != value)
                {
                    m_LocalPorts = value;
                    OnPropertyChanged("LocalPorts");
                }
            }
        }

        public string LocalAddresses
        {
            get { return m_LocalAddresses; }
            set
            {
                if (m_LocalAddresses != value)
                {
                    m_LocalAddresses = value;
                    OnPropertyChanged("LocalAddresses");
                }
            }
        }

        /// <summary>
        /// Stored as a plain int rather than the Location enum, so Duplicate gets its number, not a
        /// name.
        /// </summary>
        public int Location
        {
            get { return m_Location; }
            set
            {
                if (m_Location != value)
                {
                    m_Location = value;
                    OnPropertyChanged("Location");
                }
            }
        }

        public string Name
        {
            get { return m_Name; }
            set
            {
                if (m_Name != value)
                {
                    m_Name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        public int Protocol
        {
            get { return m_Protocol; }
            set
            {
                if (m_Protocol != value)
                {
                    m_Protocol = value;
                    OnPropertyChanged("Protocol");
                }
            }
        }

        public string RemoteAddresses
        {
            get { return m_RemoteAddresses; }
            set
            {
                if (m_RemoteAddresses != value)
                {
                    m_RemoteAddresses = value;
                    OnPropertyChanged("RemoteAddresses");
                }
            }
        }

        public string RemotePorts
        {
            get { return m_RemotePorts; }
            set
            {
                if (m_RemotePorts != value)
                {
                    m_RemotePorts = value;
                    OnPropertyChanged("RemotePorts");
                }
            }
        }

        public string ServiceName
        {
            get { return m_ServiceName; }
            set
            {
                if (m_ServiceName != value)
                {
                    m_ServiceName = value;
                    OnPropertyChanged("ServiceName");
                }
            }
        }

        /// <summary>
        /// This auto-property never notifies and is not part of Duplicate.
        /// </summary>
        public int ProcessId { get; set; }

        public string Program
        {
            get { return m_Program; }
            set
            {
                if (m_Program != value)
                {
                    m_Program = value;
                    OnPropertyChanged("Program");
                }
            }
        }

        /// <summary>
        /// None of these auto-properties raises PropertyChanged, and of them only
        /// ApplicationPackage is part of Duplicate.
        /// </summary>
        public string ApplicationPackage { get; set; }
        public string AuthorizedUsers { get; set; }
        public string AuthorizedComputers { get; set; }
        public string LocalUserOwner { get; set; }
        public int SecureFlags { get; set; }
        public DateTime TimeGenerated { get; set; }
        public Guid Guid { get; set; }
        public bool IsReadOnly { get; set; }
        public bool IsInvalid { get; set; }
        public bool IsDuplicate { get; set; }
        public bool HasExtendedProperties { get; set; }
        public string Source { get; set; }

        /// <summary>
        /// Raised through OnPropertyChanged with the name of the property that changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// MemberwiseClone copies each field as it is. Value types and string references carry over
        /// directly, and the backing field of PropertyChanged is copied too, so handlers attached
        /// to the original also receive change events from the copy.
        /// </summary>
        public RuleData DeepCopy()
        {
            return (RuleData)this.MemberwiseClone();
        }

        /// <summary>
        /// Invokes the event only when at least one handler is attached, because invoking a null
        /// delegate would throw.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Sends one PropertyChanged whose name is string.Empty instead of a property name, and
        /// changes no field.
        /// </summary>
        public void Refresh()
        {
            this.OnPropertyChanged(string.Empty);
        }
    }
}
