namespace CellFit
{
    partial class Main
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            MenuMain = new MenuStrip();
            MnuFile = new ToolStripMenuItem();
            MnuExit = new ToolStripMenuItem();
            MnuLanguage = new ToolStripMenuItem();
            StatusMain = new StatusStrip();
            LblStatus = new ToolStripStatusLabel();
            MenuMain.SuspendLayout();
            StatusMain.SuspendLayout();
            SuspendLayout();
            // 
            // MenuMain
            // 
            MenuMain.Items.AddRange(new ToolStripItem[] { MnuFile, MnuLanguage });
            MenuMain.Location = new Point(0, 0);
            MenuMain.Name = "MenuMain";
            MenuMain.Size = new Size(1280, 24);
            MenuMain.TabIndex = 0;
            // 
            // MnuFile
            // 
            MnuFile.DropDownItems.AddRange(new ToolStripItem[] { MnuExit });
            MnuFile.Name = "MnuFile";
            MnuFile.Text = "global§file";
            // 
            // MnuExit
            // 
            MnuExit.Name = "MnuExit";
            MnuExit.Text = "global§exit";
            MnuExit.Click += MnuExit_Click;
            // 
            // MnuLanguage
            // 
            MnuLanguage.Name = "MnuLanguage";
            MnuLanguage.Text = "global§language";
            // 
            // StatusMain
            // 
            StatusMain.Items.AddRange(new ToolStripItem[] { LblStatus });
            StatusMain.Location = new Point(0, 778);
            StatusMain.Name = "StatusMain";
            StatusMain.Size = new Size(1280, 22);
            StatusMain.TabIndex = 1;
            // 
            // LblStatus
            // 
            LblStatus.Name = "LblStatus";
            LblStatus.Text = "global§ready";
            // 
            // Main
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1280, 800);
            Controls.Add(StatusMain);
            Controls.Add(MenuMain);
            MainMenuStrip = MenuMain;
            Name = "Main";
            StartPosition = FormStartPosition.CenterScreen;
            Load += Main_Load;
            MenuMain.ResumeLayout(false);
            MenuMain.PerformLayout();
            StatusMain.ResumeLayout(false);
            StatusMain.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private MenuStrip MenuMain;
        private ToolStripMenuItem MnuFile;
        private ToolStripMenuItem MnuExit;
        private ToolStripMenuItem MnuLanguage;
        private StatusStrip StatusMain;
        private ToolStripStatusLabel LblStatus;
    }
}
