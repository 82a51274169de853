/*
 * Combined members are sums of the single ones: AllowBlock 6 = Allow 2 + Block 4, and
 * AllowBlockDisabled 14 = 2 + 4 + 8. NotSet is 0, and the enum has no odd values.
 */
namespace WindowsFirewallControl.Enums
{
    public enum NotificationBehavior
    {
        NotSet,
        Allow = 2,
        Block = 4,
        AllowBlock = 6,
        Disabled = 8,
        AllowDisabled = 10,
        BlockDisabled = 12,
        AllowBlockDisabled = 14
    }
}
