using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;

namespace WindowsFirewallControl.Services
{
	//-----------------------------------------------------------------------
	/// <summary>
	/// Provides methods to process SecureStrings.
	/// </summary>
	internal class SecureStringService
	{
		/// <summary>
		/// Hashes the input secure string using the SHA512 algorithm.
		/// </summary>
		/// <param name="secureString">The input secure string to be hashed.</param>
		/// <returns>The Base64 encoded hash.</returns>
		internal static string HashSecureString(SecureString secureString)
		{
			// Makes the caller's string read-only, so it can no longer be appended to afterwards.
			secureString.MakeReadOnly();
			byte[] data;
			IntPtr ptr = IntPtr.Zero;

			try
			{
				// A BSTR holds UTF-16 text, two bytes per character, so a 5-character string gives
				// 10 bytes.
				data = new byte[secureString.Length * 2];
				ptr = Marshal.SecureStringToBSTR(secureString);
				Marshal.Copy(ptr, data, 0, data.Length);
			}
			finally
			{
				// Zeroes the unmanaged copy before freeing it; the managed data array is not
				// cleared.
				Marshal.ZeroFreeBSTR(ptr);
			}

			using (var shaM = SHA512.Create())
			{
				// The same characters always give the same 88-character Base64 text of the 64-byte
				// digest.
				return Convert.ToBase64String(shaM.ComputeHash(data));
			}
		}

		/// <summary>
		/// Create a new secure string from a string.
		/// </summary>
		/// <param name="input">The input string.</param>
		/// <returns>The secure string.</returns>
		internal static SecureString StringToSecureString(string input)
		{
			var secure_string = new SecureString();

			foreach (var s in input.ToCharArray())
				secure_string.AppendChar(s);
			
			return secure_string;
		}

		/// <summary>
		/// Create a new string from a secure string.
		/// </summary>
		/// <param name="secureString">The secure string.</param>
		/// <returns>The string.</returns>
		internal static string SecureStringToString(SecureString secureString)
		{
			var ptr = Marshal.SecureStringToBSTR(secureString);

			try
			{
				// The result is an ordinary managed string, so the plain text stays in memory
				// until it is collected.
				return Marshal.PtrToStringBSTR(ptr);
			}
			finally
			{
				Marshal.FreeBSTR(ptr);
			}
		}
	}
	//-----------------------------------------------------------------------
}
