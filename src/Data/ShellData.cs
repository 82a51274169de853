/*
 * Groups a path, an allow text, a block text and a state flag, which together are passed to the
 * shell integration get and set calls.
 */
namespace WindowsFirewallControl.Data
{
    public class ShellData
    {
        public string Path { get; set; }
        public string AllowText { get; set; }
        public string BlockText { get; set; }
        public bool State { get; set; }
    }
}
