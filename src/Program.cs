/*
 * Starts the process as a Windows service. It refuses an interactive launch with exit code 5,
 * installs a handler that loads missing dependencies from the application directory, records the
 * Windows version, and then hands control to the service dispatcher. The handler writes a log
 * entry for a given path only the first time that path fails to resolve.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.ServiceProcess;
// ReSharper disable UnusedParameter.Local
#pragma warning disable IDE0060 // Remove unused parameter

namespace WindowsFirewallControl
{
    using Enums;
    using Utils;

    internal static class Program
    {
        /// <summary>
        /// Set in Main before ServiceBase.Run, so service code that reads it sees the detected
        /// version.
        /// </summary>
        internal static WindowsVersion WindowsVersion;

        private static void Main()
        {
            // This is a windows service, it can't interact with the user.
            // Return exit code to the Service Control Manager.
            // https://docs.microsoft.com/en-us/windows/win32/debug/system-error-codes--0-499-
            if (Environment.UserInteractive)
            {
                // ERROR_ACCESS_DENIED = 0x00000005
                Environment.Exit(5);
            }

            // Registered before Service is constructed, so dependencies that loading it requires
            // can go through this handler.
            AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
            {
                // https://docs.microsoft.com/en-us/dotnet/framework/app-domains/how-to-load-assemblies-into-an-application-domain
                // https://docs.microsoft.com/en-us/dotnet/standard/assembly/resolve-loads
                AssemblyName assemblyName = new AssemblyName(args.Name);
                // Only the simple name is used, so the requested version and culture do not affect
                // which file is probed.
                string dependentAssembly = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, assemblyName.Name + ".dll");

                if (File.Exists(dependentAssembly))
                {
                    Assembly assembly = null;

                    try
                    {
                        assembly = Assembly.LoadFrom(dependentAssembly);
                    }
                    catch (Exception ex)
                    {
                        // A path is logged only on its first failure, so repeated resolve requests
                        // for it do not flood the log.
                        if (!UnresolvedAssemblies.Contains(dependentAssembly))
                        {
                            Logger.Log.Warning(0x00000338, $"Could not resolve assembly: {dependentAssembly}. Exception: {ex}");
                        }

                        UnresolvedAssemblies.Add(dependentAssembly);
                    }

                    return assembly;
                }

                if (!UnresolvedAssemblies.Contains(dependentAssembly))
                {
                    Logger.Log.Info(0x00000338, $"Could not resolve assembly: {dependentAssembly}");
                }

                UnresolvedAssemblies.Add(dependentAssembly);
                // Returning null lets the runtime raise its usual load failure for the requester.
                return null;
            };

            WindowsVersion = Version.GetWindowsVersion();
            ServiceBase.Run(new ServiceBase[] { new Service() });
        }

        /// <summary>
        /// Shared by the resolve handler to keep the log to one entry per unresolved path.
        /// </summary>
        internal static List<string> UnresolvedAssemblies = new List<string>();
    }
}
