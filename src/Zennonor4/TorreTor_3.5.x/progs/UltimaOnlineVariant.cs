/*
 * Describes one Ultima Online release: the files it is made of and the uninstall registry keys it
 * owns. It can move those keys, and the shared Origin Worlds Online key, between their normal HKLM
 * place and a temporary place under SOFTWARE\Zennonor\Install, and back again. The move is done by
 * copying recursively and then deleting the source tree. Ok and CopySize sum up the file list that
 * UltimaOnlineVariantList fills.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace TorreTor
{
    public class UltimaOnlineVariant
    {
        static string ORGREGKEY = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{0}";
        static string ORG64REGKEY = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall\{0}";
        static string TEMPREGKEY = @"SOFTWARE\Zennonor\Install\{0}";
        static string ORGORIGINKEY = @"SOFTWARE\Origin Worlds Online";
        static string TMPORIGINKEY = @"SOFTWARE\Zennonor\Install\Origin Worlds Online";
        /// <summary>
        /// In a 64-bit process the 32-bit uninstall view is used: for key X, the result formats to
        /// SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall\X.
        /// </summary>
        private string GetOrgRegKey
        {
            get
            {
                return (IntPtr.Size == 8) ? ORG64REGKEY : ORGREGKEY;
            }
        }

        private string name;
        private string version;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        /// <summary>
        /// Names of subkeys below the Uninstall key, taken from the reg elements.
        /// </summary>
        private List<string> registry = new List<string>();
        public List<string> Registry
        {
            get { return registry; }
            set { registry = value; }
        }

        private List<UltimaOnlineFile> liste = new List<UltimaOnlineFile>();
        /// <summary>
        /// Total byte count of all listed files, e.g. 100 and 250 give 350; zero for an empty list.
        /// </summary>
        public long CopySize
        {
            get
            {
                long copySize = 0;
                foreach( UltimaOnlineFile file in liste )
                {
                     copySize += file.Size;
                }
                return copySize;
            }
        }
        /// <summary>
        /// True only when the list has at least one file and every file has been matched; an empty
        /// variant is never Ok.
        /// </summary>
        public bool Ok
        {
            get
            {
                if( liste.Count > 0 )
                {
                    foreach( UltimaOnlineFile file in liste )
                    {
                         if( false == file.Ok )
                             return false;
                    }
                    return true;
                }
                else
                    return false;
            }
        }
        public UltimaOnlineFile this[int index]
        {
            get { return liste[index]; }
            set { liste[index] = value; }
        }
        public List<UltimaOnlineFile> Liste
        {
             get { return liste; }
        }

        public UltimaOnlineVariant(string name, string version)
        {
             Name = name;
             Version = version;
        }

        /// <summary>
        /// Goes depth-first: it recreates each subkey under the target and copies its contents,
        /// then copies this key's own values. Values already in the target with the same name are
        /// overwritten.
        /// </summary>
        private static void CopyAllSubValues(RegistryKey source, RegistryKey target)
        {
           foreach (string skname in source.GetSubKeyNames())
           {
              CopyAllSubValues(source.OpenSubKey(skname), target.CreateSubKey(skname));
           }
           foreach(string valuename in source.GetValueNames())
           {
              target.SetValue(valuename, source.GetValue(valuename));
           }
        }
        /// <summary>
        /// Paths are relative to HKLM. When the source key is absent, nothing happens; otherwise
        /// the tree is copied and the source is deleted.
        /// </summary>
        public static bool MoveAllSubValues(string source, string target)
        {
            RegistryKey sourceKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(source);
            if (sourceKey != null)
            {
              // Create target key
              RegistryKey targetKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(target);
              if (targetKey != null)
              {
                 CopyAllSubValues(sourceKey, targetKey);
                 Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(source);
              }
            }
            return false;
        }
        /// <summary>
        /// Both names are relative to pName, which is opened writable. It reports true only after
        /// copying and deleting succeeded.
        /// </summary>
        public static bool MoveAllSubValues(string pName, string source, string target)
        {
            RegistryKey parentKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey( pName, true );
            if( parentKey != null )
            {
                RegistryKey sourceKey = parentKey.OpenSubKey(source);
                // Create target key
                RegistryKey targetKey = parentKey.CreateSubKey(target);
                if (targetKey != null && sourceKey != null)
                {
                    CopyAllSubValues(sourceKey, targetKey);
                    parentKey.DeleteSubKeyTree(source);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Like the move above, but the source is kept.
        /// </summary>
        public static bool CopyAllSubValues(RegistryKey parent, string source, string target)
        {
            if (parent != null)
            {
                RegistryKey sourceKey = parent.OpenSubKey(source);
                // Create target key
                RegistryKey targetKey = parent.CreateSubKey(target);
                if (targetKey != null && sourceKey != null)
                {
                    CopyAllSubValues(sourceKey, targetKey);
                    return true;
                }
            }
            return false;
        }
        public void DeactivateRegistry()
        {
            foreach (string reg in Registry)
            {
                 MoveAllSubValues( string.Format(GetOrgRegKey, reg), string.Format(TEMPREGKEY, reg) );
            }
            // The Origin key is shared by all variants, so after the first variant has moved it,
            // this finds no source and does nothing.
            MoveAllSubValues( ORGORIGINKEY, TMPORIGINKEY );
        }

        public void ReactivateRegistry()
        {
            foreach (string reg in Registry)
            {
                 // A key under the temporary location that is absent, because it was never moved,
                 // is skipped.
                 MoveAllSubValues( string.Format(TEMPREGKEY, reg),
                                   string.Format(GetOrgRegKey, reg));
            }
            MoveAllSubValues( TMPORIGINKEY, ORGORIGINKEY );
        }

        public void DeleteRegistry()
        {
            foreach (string reg in Registry)
            {
                try
                {
                    // A key that is missing raises an exception, which is ignored so the remaining
                    // keys are still deleted.
                    Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(string.Format(GetOrgRegKey, reg));
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
