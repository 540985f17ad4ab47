/*
 * Describes one installation run: the target folder, the Ultima Online variant that was chosen,
 * the shortcut choices, and an options XML document that lists start and copy rules. Strings taken
 * from that XML pass through ReplaceString, which fills in placeholders from this state. The
 * registry helpers hide the uninstall and Origin keys of every known variant, and later bring them
 * back. ReadStartMenu has to be called before an external installer runs;
 * RemoveNewItemsInStartMenu then deletes every start-menu file that was not in that snapshot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Xml;

namespace TorreTor
{
    public class InstallDetails
    {
        /// <summary>
        /// Holds the setup date and version that the Xmldate and Xmlversion properties pass
        /// through, plus every known variant that the registry methods walk over.
        /// </summary>
        UltimaOnlineVariantList uovl                 = new UltimaOnlineVariantList();
        public string Xmldate
        {
            get { return uovl.Xmldate; }
        }
        public string Xmlversion
        {
            get { return uovl.Xmlversion; }
        }
        private string destDir;
        private bool desktopLink                     = true;
        private bool startmenüLink                   = true;
        private UltimaOnlineVariant uov;
        /// <summary>
        /// Full paths of all files under the all-users start menu, captured by ReadStartMenu and
        /// compared against by RemoveNewItemsInStartMenu.
        /// </summary>
        List<string> startMenüEinträge               = new List<string>();
        private bool copyFinished;
        private bool errorWhileInstalling;
        /// <summary>
        /// Begins empty, so StartProgramm gives an empty string and CopyFiles an empty dictionary
        /// until a caller assigns a loaded document.
        /// </summary>
        private XmlDocument optionsDoc          = new XmlDocument();
        private MainForm form;

        public InstallDetails(MainForm form)
        {
             this.form = form;
        }
        
        public MainForm Form
        {
            get { return form; }
            set { form = value; }
        }
        public bool StartmenüLink
        {
            get { return startmenüLink; }
            set { startmenüLink = value; }
        }

        public bool DesktopLink
        {
            get { return desktopLink; }
            set { desktopLink = value; }
        }
        
        public bool CopyFinished
        {
             get { return copyFinished; }
             set { copyFinished = value; }
        }
        
        public string DestDir
        {
              get { return destDir; }
              set { destDir = value; }
        }

        public UltimaOnlineVariant Uov
        {
             get { return uov; }
             set { uov = value; }
        }

        public bool Error
        {
            get { return errorWhileInstalling; }
            set { errorWhileInstalling = value; }
        }
        public XmlDocument OptionsDoc
        {
            get { return optionsDoc; }
            set { optionsDoc = value; }
        }

        public UltimaOnlineVariantList Uovl
        {
             get { return uovl; }
             set { uovl = value; }
        }

        /// <summary>
        /// Uses the name attribute of the first start element in the options document, with
        /// placeholders expanded, or the empty string if there is no such element.
        /// </summary>
        public string StartProgramm
        {
            get
            {
                XmlNodeList xnl = optionsDoc.GetElementsByTagName("start");
                foreach( XmlElement start in xnl )
                {
                    if( start != null )
                    {
                        return ReplaceString(start.GetAttribute("name"));
                    }
                }
                return string.Empty;
            }
        }
        public Dictionary<FileInfo, string> CopyFiles
        {
            get
            {
                // Maps each source file to its full destination path, built anew from the options
                // document on every read.
                Dictionary<FileInfo,string> files = new Dictionary<FileInfo,string>();
                XmlNodeList xnl = optionsDoc.GetElementsByTagName("copy");
                foreach( XmlElement copy in xnl )
                {
                    if( copy != null )
                    {
                        foreach (XmlElement dir in copy.ChildNodes)
                        {
                            if (dir != null)
                            {
                                if (dir.Name == "dir")
                                {
                                    // The source name attribute goes through no placeholder
                                    // replacement, and a relative name resolves against the
                                    // current working directory.
                                    DirectoryInfo sourceDir = new DirectoryInfo(dir.GetAttribute("name"));
                                    foreach (FileInfo file in sourceDir.GetFiles("*.*", SearchOption.AllDirectories))
                                    {
                                         // Only the file name is kept, so a file found in a
                                         // subfolder of the source lands directly in the dest
                                         // folder: sub\a.dat with dest %DESTDIR% and DestDir C:\UO
                                         // becomes C:\UO\a.dat.
                                         files.Add(file, Path.Combine(ReplaceString(dir.GetAttribute("dest")), file.Name));
                                    }
                                }
                            }
                        }
                    }
                }
                return files;
            }
        }
        /// <summary>
        /// Expands placeholders in a path or text taken from the options XML, and returns null for
        /// null input.
        /// </summary>
        public string ReplaceString(string replaceString)
        {
           if (replaceString == null)
               return null;
           // %UOVERSION% is left as written when no variant is selected.
           if (Uov != null)
               replaceString = replaceString.Replace("%UOVERSION%", Uov.Version);
           // Replacing with a null value removes the token. The last step turns doubled
           // backslashes into single ones, so %DESTDIR%\client with DestDir C:\UO\ gives
           // C:\UO\\client and then C:\UO\client.
           return replaceString
                       .Replace("%PROGVERSION%", Application.ProductVersion)
                       .Replace("%XMLVERSION%", Xmlversion)
                       .Replace("%XMLDATE%", Xmldate )
                       .Replace("%DESTDIR%", DestDir ).Replace("\\\\", "\\");

        }
        /// <summary>
        /// Moves the uninstall keys and the Origin key of every variant to the temporary location,
        /// so that a new installation does not find them.
        /// </summary>
        public void DeactiveRegistry()
        {
            foreach (UltimaOnlineVariant uo in uovl.Liste)
            {
                uo.DeactivateRegistry();
            }
        }

        public void ReactivateRegistry()
        {
            foreach (UltimaOnlineVariant uo in uovl.Liste)
            {
                // The selected variant's uninstall keys are deleted first, most likely left by the
                // installer that just ran. The saved copy then replaces them and is not merged
                // into them.
                if( uo == Uov )
                {
                    uo.DeleteRegistry();
                }
                uo.ReactivateRegistry();
            }
        }
        /// <summary>
        /// Snapshot taken before an external installer runs; it replaces any earlier snapshot.
        /// </summary>
        public void ReadStartMenu()
        {
            startMenüEinträge.Clear();
            startMenüEinträge.AddRange(Directory.GetFiles(Helper.AllUsersStartMenu, "*.*", SearchOption.AllDirectories));
        }
        /// <summary>
        /// Deletes a directory only when it holds no files and no subfolders, then checks its
        /// parent. The climb stops at the first directory that is not empty.
        /// </summary>
        private void RemoveDirsRecursiv(DirectoryInfo di)
        {
            if ( di.GetFiles().Length == 0 && di.GetDirectories().Length == 0)
            {
               DirectoryInfo parent = di.Parent;
               di.Delete();
               RemoveDirsRecursiv(parent);
            }
        }

        public void RemoveNewItemsInStartMenu()
        {
            // Any start-menu file that was not in the last snapshot counts as new and is removed.
            foreach (string currFile in Directory.GetFiles(Helper.AllUsersStartMenu, "*.*", SearchOption.AllDirectories))
            {
                if (false == startMenüEinträge.Contains(currFile))
                {
                    FileInfo file = new FileInfo(currFile);
                    // When a delete or a cleanup of a folder fails, that file is skipped and the
                    // loop goes on with the next file.
                    try
                    {
                        file.Delete();
                        RemoveDirsRecursiv(new DirectoryInfo(file.DirectoryName));
                    }
                    catch (Exception)
                    {
                    }
                 }
            }
        }
    }
}
