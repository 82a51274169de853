using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using WindowsFirewallControl.Enums;

namespace WindowsFirewallControl.Classes
{
    /// <summary>
    /// Reads and sets, through auditpol.exe, which connections of the Filtering Platform are
    /// logged.
    /// </summary>
    internal static class AuditPolicy
    {
        /// <summary>
        /// The Filtering Platform Connection subcategory.
        /// </summary>
        private const string Subcategory = "{0CCE9226-69AE-11D9-BED3-505054503030}";

        /// <summary>
        /// Reads the subcategory's setting.
        /// </summary>
        /// <returns>All for success and failure, Allowed for success, Blocked for failure, else
        /// None.</returns>
        internal static Log GetLog()
        {
            // The report's last line is the subcategory's; its fifth field is the setting.
            string line = Run($"/get /subcategory:{Subcategory} /r", out _).Split('\n').Select(l => l.Trim()).LastOrDefault(l => l.Length > 0) ?? "";
            string setting = line.Split(',').ElementAtOrDefault(4);

            switch (setting)
            {
                case "Success and Failure":
                    return Log.All;
                case "Success":
                    return Log.Allowed;
                case "Failure":
                    return Log.Blocked;
                default:
                    return Log.None;
            }
        }

        /// <summary>
        /// Sets the subcategory's setting.
        /// </summary>
        /// <returns>False when auditpol fails.</returns>
        internal static bool SetLog(Log log)
        {
            string success = log == Log.All || log == Log.Allowed ? "enable" : "disable";
            string failure = log == Log.All || log == Log.Blocked ? "enable" : "disable";

            Run($"/set /subcategory:{Subcategory} /success:{success} /failure:{failure}", out int exitCode);
            return exitCode == 0;
        }

        /// <summary>
        /// Runs auditpol.exe with the arguments.
        /// </summary>
        /// <returns>What it printed; empty, with exit code -1, when it can't be started.</returns>
        private static string Run(string arguments, out int exitCode)
        {
            var startInfo = new ProcessStartInfo("auditpol.exe", arguments)
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true
            };

            try
            {
                using (Process process = Process.Start(startInfo))
                {
                    string output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    exitCode = process.ExitCode;
                    return output;
                }
            }
            catch (Win32Exception)
            {
                exitCode = -1;
                return "";
            }
        }
    }
}
