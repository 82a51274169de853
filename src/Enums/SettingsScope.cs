/*
 * User is 0, so a new SettingsData has user scope unless Global is set.
 */
namespace WindowsFirewallControl.Enums
{
    public enum SettingsScope
    {
        User,
        Global
    }
}
