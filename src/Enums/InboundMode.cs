/*
 * Lists the inbound modes the service reports through GetInboundMode, from allowing traffic to
 * blocking it.
 */
namespace WindowsFirewallControl.Enums
{
    public enum InboundMode
    {
        Allow,
        AllowAll,
        Block,
        BlockAll
    }
}
