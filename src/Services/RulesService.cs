/*
 * Turns kernel device paths of programs into drive-letter or UNC paths and picks a display name
 * for each program. ResolvePath swaps the leading device root for the drive letter whose DOS
 * device target matches it, while ResolveName prefers the file's version description over its file
 * name.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using WindowsFirewallControl.Classes;
using WindowsFirewallControl.Logger;

namespace WindowsFirewallControl.Services
{
	/// <summary>
	/// Utility service to resolve the paths and names of programs.
	/// </summary>
	public static class RulesService
	{
		#region interops

		[DllImport("kernel32.dll")]
		static extern uint QueryDosDevice(string lpDeviceName, StringBuilder lpTargetPath, int ucchMax);

		#endregion
		#region methods

		public static string ResolvePath(string input, int processId)
		{
			// Substring(11) keeps the backslash at index 11, so "\device\mup\srv\share\a.exe"
			// becomes "\\srv\share\a.exe".
			if (input.Contains("\\device\\mup\\"))
				return $"\\{input.Substring(11, input.Length - 11)}";

			if (input == "System" || input == "" || input == "'%%14593" || input == "-")
				return "System";

			try
			{
				var p = input.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
				// The first two segments form the device root, e.g. "\Device\HarddiskVolume3",
				// mapped to a letter such as "C:".
				var badRoot = $"\\{p[0]}\\{p[1]}";
				
				var goodRoot = GetDriveLetter(badRoot);
				
				var path = input.Replace(badRoot, goodRoot);

				if (path.Contains("~"))
					path = Path.GetFullPath(path);

				return path;
			}
			catch (Exception e)
			{
				// Inputs with fewer than two segments throw here and are returned unchanged.
				Log.Warning(201, "Resolving the path of the program has failed.", $"Input: {input}", e);
				return input;
			}
		}

		public static string ResolveName(string input)
		{
			if (string.IsNullOrEmpty(input))
				return null;

			if (input == "System")
				return "NT Kernel & System";

			return GetFileName(input);
		}

		private static string GetDriveLetter(string longPath)
		{
			var target = new StringBuilder(250);

			// Letters are tried from A to Z, and the first target matching ignoring case wins.
			for (char c = 'A'; c <= 'Z'; c++)
			{
				target.Clear();
				
				QueryDosDevice($"{c}:", target, 250);

				if (string.Compare(target.ToString(), longPath, System.StringComparison.OrdinalIgnoreCase) == 0)
					return $"{c}:";
			}

			return string.Empty;
		}

		private static string GetFileName(string appPath)
		{
			try
			{
				if (!string.IsNullOrWhiteSpace(FileVersionInfo.GetVersionInfo(appPath).FileDescription))
					return FileVersionInfo.GetVersionInfo(appPath).FileDescription.Trim();

				return Path.GetFileName(appPath);
			}
			catch
			{
				// Unreadable files also fall back to the plain file name.
				return Path.GetFileName(appPath);
			}
		}

		#endregion
	}
}
