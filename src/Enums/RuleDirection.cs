/*
 * Out is 0, so a new RuleData has Out as its Direction until one is set.
 */
namespace WindowsFirewallControl.Enums
{
    public enum RuleDirection
    {
        Out,
        In,
        BothWays
    }
}
