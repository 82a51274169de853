/*
 * Immutable pair of a validity flag and an expiration time, set once by the constructor.
 */
using System;

namespace WindowsFirewallControl.MB
{
  internal class PipeInfo
  {
    internal PipeInfo(bool isValid, DateTime expiration)
    {
      IsValid = isValid;
      Expiration = expiration;
    }
    internal bool IsValid { get; }
    internal DateTime Expiration { get; }
  }
}
