namespace TorreTor
{
    partial class UltimaInstallStartUserControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.uoinstButton = new System.Windows.Forms.Button();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.ultimaOnlineFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.ultimaOnlinePathDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.uoinstButton, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.webBrowser1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(576, 362);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // uoinstButton
            // 
            this.uoinstButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.uoinstButton.Location = new System.Drawing.Point(162, 322);
            this.uoinstButton.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
            this.uoinstButton.Name = "uoinstButton";
            this.uoinstButton.Size = new System.Drawing.Size(251, 28);
            this.uoinstButton.TabIndex = 1;
            this.uoinstButton.Text = "Ultima Online Installation starten";
            this.uoinstButton.UseVisualStyleBackColor = true;
            this.uoinstButton.Click += new System.EventHandler(this.uoinstButton_Click);
            // 
            // webBrowser1
            // 
            this.webBrowser1.AllowNavigation = false;
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(4, 4);
            this.webBrowser1.Margin = new System.Windows.Forms.Padding(4);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(27, 25);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.Size = new System.Drawing.Size(568, 302);
            this.webBrowser1.TabIndex = 2;
            // 
            // ultimaOnlineFileDialog
            // 
            this.ultimaOnlineFileDialog.DefaultExt = "exe";
            this.ultimaOnlineFileDialog.Filter = "Ultima Online Installationsdatei (*.exe)|*.exe";
            this.ultimaOnlineFileDialog.RestoreDirectory = true;
            // 
            // ultimaOnlinePathDialog
            // 
            this.ultimaOnlinePathDialog.Description = "Pfad zu Ultima Online Installation";
            this.ultimaOnlinePathDialog.RootFolder = System.Environment.SpecialFolder.ProgramFiles;
            this.ultimaOnlinePathDialog.ShowNewFolderButton = false;
            // 
            // UltimaInstallStartUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UltimaInstallStartUserControl";
            this.Size = new System.Drawing.Size(576, 362);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button uoinstButton;
        private System.Windows.Forms.OpenFileDialog ultimaOnlineFileDialog;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.FolderBrowserDialog ultimaOnlinePathDialog;
    }
}
