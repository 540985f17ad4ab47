/*
 * Reads the all-users Start Menu folder from the Shell Folders registry key, falling back to an
 * empty string when that value is missing.
 */
using Microsoft.Win32;

namespace TorreTor
{
    public class Helper
    {
        public static string AllUsersStartMenu
        {
            get { return (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders", "Common Start Menu", string.Empty); }
        }
    }
}
