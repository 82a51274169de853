/*
 * Bundles a use flag, an address and a username and password, so the proxy configuration travels
 * as one value.
 */
namespace WindowsFirewallControl.Data
{
    public class ProxyData
    {
        public bool InUse { get; set; }
        public string Address { get; set; }
        public string Password { get; set; }
        public string Username { get; set; }
    }
}
