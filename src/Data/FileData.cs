/*
 * Bundles a main file path and a temporary file path into one object, which the policy import and
 * export calls take as a single argument.
 */
namespace WindowsFirewallControl.Data
{
    public class FileData
    {
        public string FilePath { get; set; }
        public string TemporaryFilePath { get; set; }
    }
}
