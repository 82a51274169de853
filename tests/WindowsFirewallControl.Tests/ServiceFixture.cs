using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Threading;
using WindowsFirewallControl.Data;
using WindowsFirewallControl.Enums;
using WindowsFirewallControl.Proxy;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsFirewallControl.Tests
{
    /// <summary>
    /// The service started as its start starts it, on this test run's own event log, audit
    /// policy and device table, and clients reaching it at the App.config endpoint.
    /// </summary>
    public class ServiceFixture : IDisposable
    {
        private readonly StartedService service = new StartedService();
        private readonly List<ICommunicationObject> channels = new List<ICommunicationObject>();

        public ServiceFixture()
        {
            Folder = Path.Combine(Path.GetTempPath(), "wfc-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(Folder, "log"));
            Environment.SetEnvironmentVariable("AUDITPOL_STATE", Path.Combine(Folder, "auditpol.state"));
            Environment.SetEnvironmentVariable("QUERYDOSDEVICE_TABLE", Path.Combine(Folder, "devices"));
            File.WriteAllText(Path.Combine(Folder, "devices"), "C: \\Device\\HarddiskVolume2\n");
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "stubs"));
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            service.Start();
            Proxy = Connect(Callbacks);
        }

        public string Folder { get; }

        /// <summary>
        /// The session that the tests share, since the host serves only so many at once.
        /// </summary>
        public IProxy Proxy { get; }

        /// <summary>
        /// The callbacks of <see cref="Proxy"/>'s session.
        /// </summary>
        public Callbacks Callbacks { get; } = new Callbacks();

        /// <summary>
        /// Opens a client session, as the desktop client does.
        /// </summary>
        public IProxy Connect(Callbacks callbacks = null)
        {
            var services = (ServicesSection)ConfigurationManager.GetSection("system.serviceModel/services");
            ServiceEndpointElement endpoint = services.Services[0].Endpoints[0];
            var factory = new DuplexChannelFactory<IProxy>(new InstanceContext(callbacks ?? new Callbacks()), new NetTcpBinding(endpoint.BindingConfiguration), new EndpointAddress(endpoint.Address));
            IProxy channel = factory.CreateChannel();
            channels.Add((ICommunicationObject)channel);
            return channel;
        }

        public void Dispose()
        {
            channels.ForEach(c => c.Abort());
            service.Stop();
        }

        private class StartedService : Service
        {
            public void Start()
            {
                OnStart(new string[0]);
            }
        }
    }

    [CollectionDefinition("Service")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture>
    {
    }

    /// <summary>
    /// Records the callbacks a client gets.
    /// </summary>
    [CallbackBehavior(ConcurrencyMode = ConcurrencyMode.Multiple, UseSynchronizationContext = false)]
    public class Callbacks : IProxyCallback
    {
        private readonly List<object> received = new List<object>();

        public void CallbackNotification(RuleData ruleData)
        {
            Add(ruleData);
        }

        public void CallbackUpdate()
        {
            Add(nameof(CallbackUpdate));
        }

        public void CallbackFirewallSettingsChanged(Profile profile)
        {
            Add(profile);
        }

        public void CallbackSendUpdates()
        {
            Add(nameof(CallbackSendUpdates));
        }

        /// <summary>
        /// Waits up to ten seconds for a callback that matches.
        /// </summary>
        public T WaitFor<T>(Func<T, bool> match = null, int milliseconds = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);

            lock (received)
            {
                while (true)
                {
                    foreach (object item in received)
                    {
                        if (item is T value && (match == null || match(value)))
                        {
                            return value;
                        }
                    }

                    TimeSpan left = end - DateTime.Now;

                    if (left <= TimeSpan.Zero)
                    {
                        return default(T);
                    }

                    Monitor.Wait(received, left);
                }
            }
        }

        /// <summary>
        /// Forgets the callbacks received so far.
        /// </summary>
        public void Clear()
        {
            lock (received)
            {
                received.Clear();
            }
        }

        /// <summary>
        /// Gets the callbacks received so far of one kind.
        /// </summary>
        public List<T> Received<T>()
        {
            lock (received)
            {
                return received.OfType<T>().ToList();
            }
        }

        private void Add(object item)
        {
            lock (received)
            {
                received.Add(item);
                Monitor.PulseAll(received);
            }
        }
    }
}
