/*
 * Yes is 0, so a new RuleData counts as enabled until Enabled is set to No.
 */
namespace WindowsFirewallControl.Enums
{
    public enum RuleEnabled
    {
        Yes,
        No
    }
}
