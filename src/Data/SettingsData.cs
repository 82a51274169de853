/*
 * Describes one setting as name, type and value strings, plus whether it applies to the user or
 * globally. Lists of these are passed to the user-settings import and export calls.
 */
using System;
using Microsoft.Win32;
using WindowsFirewallControl.Enums;

namespace WindowsFirewallControl.Data
{
    public class SettingsData
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public string Value { get; set; }
        public SettingsScope Scope { get; set; }
    }
}
