/*
 * Lists the four secure-rule modes: delete or disable, each with a variant that keeps exceptions.
 */
namespace WindowsFirewallControl.Enums
{
    public enum SecureRulesMode
    {
        Delete,
        Disable,
        DeleteExcept,
        DisableExcept
    }
}
