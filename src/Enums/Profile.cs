namespace WindowsFirewallControl.Enums
{
    /// <summary>
    /// The order runs the other way from NotificationLevel: High is 0 and Disabled is 3, with
    /// NotSet last at 4.
    /// </summary>
    public enum Profile
    {
        High,
        Medium,
        Low,
        Disabled,
        NotSet
    }
}
