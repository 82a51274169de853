/*
 * Ordered from Disabled (0) up to High (3), so a larger number means a higher level.
 */
namespace WindowsFirewallControl.Enums
{
    public enum NotificationLevel
    {
        Disabled,
        Low,
        Medium,
        High
    }
}
