/*
 * Lists the outcomes ImportPolicy can report, from full success through partial success to error
 * or communication failure.
 */
namespace WindowsFirewallControl.Enums
{
    public enum ImportResult
    {
        CompleteDone,
        PartialDone,
        Error,
        CommunicationError
    }
}
