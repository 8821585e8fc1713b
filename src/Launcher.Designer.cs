namespace RFCLauncher {
    partial class Launcher {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.LauncherPanel = new System.Windows.Forms.Panel();
            this.FlowLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.LauncherBox = new System.Windows.Forms.TextBox();
            this.LauncherSubBar = new System.Windows.Forms.ProgressBar();
            this.LauncherBar = new System.Windows.Forms.ProgressBar();
            this.LauncherPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // LauncherPanel
            // 
            this.LauncherPanel.Controls.Add(this.FlowLayout);
            this.LauncherPanel.Controls.Add(this.LauncherBox);
            this.LauncherPanel.Controls.Add(this.LauncherSubBar);
            this.LauncherPanel.Controls.Add(this.LauncherBar);
            this.LauncherPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LauncherPanel.Location = new System.Drawing.Point(0, 0);
            this.LauncherPanel.Name = "LauncherPanel";
            this.LauncherPanel.Size = new System.Drawing.Size(565, 298);
            this.LauncherPanel.TabIndex = 0;
            // 
            // FlowLayout
            // 
            this.FlowLayout.Location = new System.Drawing.Point(13, 192);
            this.FlowLayout.Name = "FlowLayout";
            this.FlowLayout.Size = new System.Drawing.Size(548, 45);
            this.FlowLayout.TabIndex = 3;
            // 
            // LauncherBox
            // 
            this.LauncherBox.BackColor = System.Drawing.Color.FromArgb(64,64,64);
            this.LauncherBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.LauncherBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LauncherBox.ForeColor = System.Drawing.Color.White;
            this.LauncherBox.Location = new System.Drawing.Point(0, 0);
            this.LauncherBox.Multiline = true;
            this.LauncherBox.Name = "LauncherBox";
            this.LauncherBox.ReadOnly = true;
            this.LauncherBox.Size = new System.Drawing.Size(565, 170);
            this.LauncherBox.TabIndex = 0;
            // 
            // LauncherSubBar
            // 
            this.LauncherSubBar.Location = new System.Drawing.Point(13, 276);
            this.LauncherSubBar.Name = "LauncherSubBar";
            this.LauncherSubBar.Size = new System.Drawing.Size(548, 10);
            this.LauncherSubBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.LauncherSubBar.TabIndex = 2;
            // 
            // LauncherBar
            // 
            this.LauncherBar.Location = new System.Drawing.Point(13, 247);
            this.LauncherBar.Name = "LauncherBar";
            this.LauncherBar.Size = new System.Drawing.Size(548, 23);
            this.LauncherBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.LauncherBar.TabIndex = 1;
            // 
            // Launcher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(565, 298);
            this.ControlBox = false;
            this.Controls.Add(this.LauncherPanel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Launcher";
            this.Opacity = 0.9D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Really Feasible Console";
            this.TransparencyKey = System.Drawing.Color.Fuchsia;
            this.Load += new System.EventHandler(this.Launcher_Load);
            this.Activated += new System.EventHandler(this.Launcher_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Launcher_FormClosing);
            this.LauncherPanel.ResumeLayout(false);
            this.LauncherPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel LauncherPanel;
        private System.Windows.Forms.ProgressBar LauncherBar;
        private System.Windows.Forms.TextBox LauncherBox;
        private System.Windows.Forms.ProgressBar LauncherSubBar;
        private System.Windows.Forms.FlowLayoutPanel FlowLayout;
    }
}
