/*
 * Members run in ascending release order from WindowsXp (0) to Windows10 (4), so ordered
 * comparisons follow release order.
 */
namespace WindowsFirewallControl.Enums
{
    public enum WindowsVersion
    {
        WindowsXp,
        WindowsVista,
        Windows7,
        Windows8,
        Windows10
    }
}
