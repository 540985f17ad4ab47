// Stand-in für das Ultima Online Setup (ein Windows-Installer), damit TorreTor hier laufen kann.
// Installiert client.exe, trägt ExePath ein wie ein 32-Bit-Setup unter Windows und legt eine
// Verknüpfung in einem eigenen Ordner im Startmenü für alle Benutzer ("Common Start Menu") an.
using System;
using System.IO;
using System.Threading;
using Microsoft.Win32;

namespace UOSetup
{
    static class Program
    {
        static void Main()
        {
            // ein Setup braucht seine Zeit; TorreTor liest derweil das Startmenü
            Thread.Sleep(1000);
            string destDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Ultima Online");
            Directory.CreateDirectory(destDir);
            string client = Path.Combine(destDir, "client.exe");
            File.WriteAllText(client, "Ultima Online Client");
            Registry.SetValue(string.Format("HKEY_LOCAL_MACHINE\\SOFTWARE\\{0}Origin Worlds Online\\Ultima Online\\1.0", (IntPtr.Size == 8 ? "Wow6432Node\\" : "")), "ExePath", client);

            string startMenu = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders", "Common Start Menu", null);
            string linkDir = Path.Combine(startMenu, "Ultima Online");
            Directory.CreateDirectory(linkDir);
            // The shortcut here is a text file holding the client path, not a Windows shell link.
            File.WriteAllText(Path.Combine(linkDir, "Ultima Online.lnk"), client);
            Console.WriteLine("Ultima Online installiert in " + destDir);
        }
    }
}
