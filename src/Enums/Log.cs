/*
 * Lists which connections get logged, from all connections down to none, as read and set by GetLog
 * and SetLog.
 */
namespace WindowsFirewallControl.Enums
{
    public enum Log
    {
        All,
        Allowed,
        Blocked,
        None
    }
}
