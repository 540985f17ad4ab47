/*
 * Wizard page that starts an Ultima Online installer the user picks, waits for it, and then finds
 * out where it installed. While the installer runs, the main form is hidden and the start menu is
 * recorded, so shortcuts the installer adds can be removed afterwards. The install folder is read
 * from the registry and stored in the shared InstallDetails. The page moves the wizard forward
 * itself; Do only disables the Next button.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace TorreTor
{
    public partial class UltimaInstallStartUserControl : WizardUserControl
    {
        private InstallDetails id;
        public UltimaInstallStartUserControl(InstallDetails id)
        {
            this.id = id;
            InitializeComponent();
            // Path relative to the working directory; the constructor throws if the file is
            // missing.
            this.webBrowser1.DocumentText = File.ReadAllText("instdetails/instdesc.html");
        }

        /* WizardUserControl */

        public override void Abbrechen()
        {
        }

        public override bool Beenden()
        {
            return true;
        }

        public override bool Weiter()
        {
            return true;
        }

        public override bool Zurueck()
        {
            return true;
        }

        /// <summary>
        /// Next stays disabled until the button handler has finished an install or the user has
        /// chosen to enter a path by hand.
        /// </summary>
        public override bool Do()
        {
            id.Form.SetNextEnable( false );
            return false;
        }

        private void StartInstall(string path)
        {

            id.DestDir = path;
        }

        private void uoinstButton_Click(object sender, EventArgs e)
        {
            // Cancelling the file picker offers to skip straight to entering an existing
            // installation path.
            if( ultimaOnlineFileDialog.ShowDialog() != DialogResult.OK )
            {
                if( DialogResult.Yes == MessageBox.Show("Ultima Online Installation abgebrochen. Wollen Sie den Pfad zu einer vorhandenen Installation manuell angeben?\n\n(ACHTUNG: Die Installation wird in eine Zennonorinstallation umgewandelt und ist für andere Server nichtmehr nutzbar!)", "Fehler", MessageBoxButtons.YesNo) )
                {
                    id.Form.SetNextEnable( true );
                    id.Form.Weiter();
                }
                return;
            }

            try
            {
                Process myProcess = new Process();
              // Name der zu startenden Programms
                myProcess.StartInfo.FileName           = ultimaOnlineFileDialog.FileName;
              // Optionen, die an das Programm übergeben werden sollen
                myProcess.StartInfo.Arguments          = string.Empty;
              // Fehlerausgaben bei Start des Programms?
                myProcess.StartInfo.ErrorDialog        = true;
                // Shell execution lets the installer ask for elevation when it needs it.
                myProcess.StartInfo.UseShellExecute    = true;
                // prozess starten
                if( false == myProcess.Start() )
                {
                    MessageBox.Show( string.Format("'{0}' konnte nicht gestartet werden.", ultimaOnlineFileDialog.FileName ));
                    return;
                }
                id.Form.ShowInTaskbar = false;
                id.Form.Visible = false;
                // The snapshot is taken after the installer has started but before the wait.
                id.ReadStartMenu();

                // auf Programm warten
                myProcess.WaitForExit();
                id.Form.ShowInTaskbar = true;
                id.Form.Visible = true;
                id.Form.Activate();

                // A 64-bit process reads the Wow6432Node view, where a 32-bit installer writes its
                // keys. The empty default covers a missing value, and the null check covers a
                // missing key.
                string ultimaPath = (string)Registry.GetValue( string.Format( "HKEY_LOCAL_MACHINE\\SOFTWARE\\{0}Origin Worlds Online\\Ultima Online\\1.0", (IntPtr.Size==8?"Wow6432Node\\":"")), "ExePath", string.Empty );
                if( ultimaPath == null || ultimaPath == string.Empty )
                {
                    // When the user answers Yes, DestDir is not set and the flow goes on to the
                    // next page; when the user answers No, Next stays disabled.
                    if( DialogResult.Yes != MessageBox.Show("Es konnte nicht festgestellt werden wo Ultima Online installiert wurde.\n\nWollen Sie den Pfad manuell angeben?", "Fehler", MessageBoxButtons.YesNo) )
                        return;
                }
                else
                {
                    id.DestDir = new FileInfo(ultimaPath).DirectoryName;
                }
                // Runs only once the installer has exited and the path has been decided.
                id.RemoveNewItemsInStartMenu();

                id.Form.SetNextEnable( true );
                id.Form.Weiter();
            }
            catch( System.NotSupportedException )
            {
            }
        }

    }
}
