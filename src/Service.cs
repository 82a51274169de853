using System.ServiceModel;
using System.ServiceProcess;
using WindowsFirewallControl.Proxy;

namespace WindowsFirewallControl
{
    /// <summary>
    /// The Windows service, which serves <see cref="IProxy"/> while it runs.
    /// </summary>
    public class Service : ServiceBase
    {
        private ProxyService proxy;

        private ServiceHost host;

        /// <summary>
        /// Names the service.
        /// </summary>
        public Service()
        {
            ServiceName = "WindowsFirewallControl";
        }

        /// <summary>
        /// Opens the host of <see cref="IProxy"/> at the endpoint that App.config names.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            proxy = new ProxyService();
            host = new ServiceHost(proxy);
            host.Open();
        }

        /// <summary>
        /// Closes the host.
        /// </summary>
        protected override void OnStop()
        {
            host.Close();
            proxy.Dispose();
        }
    }
}
