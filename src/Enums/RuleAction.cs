/*
 * Allow is 0, so a new RuleData has Allow as its Action until one is set.
 */
namespace WindowsFirewallControl.Enums
{
    public enum RuleAction
    {
        Allow,
        Block
    }
}
