namespace TorreTor
{
    partial class MainForm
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pagePanel = new System.Windows.Forms.Panel();
            this.buttonPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.beendenButton = new System.Windows.Forms.Button();
            this.abbrechenButton = new System.Windows.Forms.Button();
            this.weiterButton = new System.Windows.Forms.Button();
            this.zurueckButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.pagePanel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonPanel, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(584, 418);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // pagePanel
            // 
            this.pagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagePanel.Location = new System.Drawing.Point(4, 4);
            this.pagePanel.Margin = new System.Windows.Forms.Padding(4);
            this.pagePanel.Name = "pagePanel";
            this.pagePanel.Size = new System.Drawing.Size(576, 362);
            this.pagePanel.TabIndex = 0;
            // 
            // buttonPanel
            // 
            this.buttonPanel.AutoSize = true;
            this.buttonPanel.Controls.Add(this.beendenButton);
            this.buttonPanel.Controls.Add(this.abbrechenButton);
            this.buttonPanel.Controls.Add(this.weiterButton);
            this.buttonPanel.Controls.Add(this.zurueckButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.buttonPanel.Location = new System.Drawing.Point(4, 374);
            this.buttonPanel.Margin = new System.Windows.Forms.Padding(4);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(576, 40);
            this.buttonPanel.TabIndex = 1;
            // 
            // beendenButton
            // 
            this.beendenButton.Location = new System.Drawing.Point(472, 4);
            this.beendenButton.Margin = new System.Windows.Forms.Padding(4);
            this.beendenButton.Name = "beendenButton";
            this.beendenButton.Size = new System.Drawing.Size(100, 28);
            this.beendenButton.TabIndex = 3;
            this.beendenButton.Text = "Beenden";
            this.beendenButton.UseVisualStyleBackColor = true;
            this.beendenButton.Click += new System.EventHandler(this.beendenButton_Click);
            // 
            // abbrechenButton
            // 
            this.abbrechenButton.Location = new System.Drawing.Point(364, 4);
            this.abbrechenButton.Margin = new System.Windows.Forms.Padding(4);
            this.abbrechenButton.Name = "abbrechenButton";
            this.abbrechenButton.Size = new System.Drawing.Size(100, 28);
            this.abbrechenButton.TabIndex = 2;
            this.abbrechenButton.Text = "Abbrechen";
            this.abbrechenButton.UseVisualStyleBackColor = true;
            this.abbrechenButton.Click += new System.EventHandler(this.abbrechenButton_Click);
            // 
            // weiterButton
            // 
            this.weiterButton.Location = new System.Drawing.Point(256, 4);
            this.weiterButton.Margin = new System.Windows.Forms.Padding(4);
            this.weiterButton.Name = "weiterButton";
            this.weiterButton.Size = new System.Drawing.Size(100, 28);
            this.weiterButton.TabIndex = 1;
            this.weiterButton.Text = "Weiter >";
            this.weiterButton.UseVisualStyleBackColor = true;
            this.weiterButton.Click += new System.EventHandler(this.weiterButton_Click);
            // 
            // zurueckButton
            // 
            this.zurueckButton.Location = new System.Drawing.Point(148, 4);
            this.zurueckButton.Margin = new System.Windows.Forms.Padding(4);
            this.zurueckButton.Name = "zurueckButton";
            this.zurueckButton.Size = new System.Drawing.Size(100, 28);
            this.zurueckButton.TabIndex = 0;
            this.zurueckButton.Text = "< Zurück";
            this.zurueckButton.UseVisualStyleBackColor = true;
            this.zurueckButton.Click += new System.EventHandler(this.zurueckButton_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 418);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TorreTor - Zennonor Installation";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pagePanel;
        private System.Windows.Forms.FlowLayoutPanel buttonPanel;
        private System.Windows.Forms.Button beendenButton;
        private System.Windows.Forms.Button abbrechenButton;
        private System.Windows.Forms.Button weiterButton;
        private System.Windows.Forms.Button zurueckButton;
    }
}
