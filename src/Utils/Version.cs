using System;
using WindowsFirewallControl.Enums;

namespace WindowsFirewallControl.Utils
{
    /// <summary>
    /// Tells which version of Windows the service runs on.
    /// </summary>
    internal static class Version
    {
        /// <summary>
        /// Maps the operating system's version number to a <see cref="WindowsVersion"/>.
        /// </summary>
        /// <returns>5.x XP, 6.0 Vista, 6.1 7, 6.2 and 6.3 8, 10 and later 10.</returns>
        internal static WindowsVersion GetWindowsVersion()
        {
            System.Version version = Environment.OSVersion.Version;

            if (version.Major >= 10)
            {
                return WindowsVersion.Windows10;
            }

            if (version.Major == 6)
            {
                switch (version.Minor)
                {
                    case 0:
                        return WindowsVersion.WindowsVista;
                    case 1:
                        return WindowsVersion.Windows7;
                    default:
                        return WindowsVersion.Windows8;
                }
            }

            return WindowsVersion.WindowsXp;
        }
    }
}
