/*
 * The combined names equal the sum of their parts (DomainPublic 5 = Domain 1 + Public 4,
 * PrivatePublic 6 = 2 + 4), while All is 0 rather than 7.
 */
namespace WindowsFirewallControl.Enums
{
    public enum Location : int
    {
        All,
        Domain,
        Private,
        DomainPrivate,
        Public,
        DomainPublic,
        PrivatePublic
    }
}
