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
            MnuOpen = new ToolStripMenuItem();
            MnuReport = new ToolStripMenuItem();
            MnuExit = new ToolStripMenuItem();
            MnuLanguage = new ToolStripMenuItem();
            StatusMain = new StatusStrip();
            LblStatus = new ToolStripStatusLabel();
            PrgStatus = new ToolStripProgressBar();
            PnlLeft = new FlowLayoutPanel();
            FiltrateInfo = new CellFit.UsrCtrl.FiltrateInformations();
            CakeInfo = new CellFit.UsrCtrl.CakeInformations();
            BtnApply = new Button();
            PgdTest = new PropertyGrid();
            TabMain = new TabControl();
            MenuMain.SuspendLayout();
            PnlLeft.SuspendLayout();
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
            MnuFile.DropDownItems.AddRange(new ToolStripItem[] { MnuOpen, MnuReport, MnuExit });
            MnuFile.Name = "MnuFile";
            MnuFile.Text = "global§file";
            // 
            // MnuOpen
            // 
            MnuOpen.Name = "MnuOpen";
            MnuOpen.ShortcutKeys = Keys.Control | Keys.O;
            MnuOpen.Text = "global§open";
            MnuOpen.Click += MnuOpen_Click;
            // 
            // MnuReport
            // 
            MnuReport.Enabled = false;
            MnuReport.Name = "MnuReport";
            MnuReport.Text = "cellfit§generate_report";
            MnuReport.Click += MnuReport_Click;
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
            StatusMain.Items.AddRange(new ToolStripItem[] { LblStatus, PrgStatus });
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
            // PrgStatus
            // 
            PrgStatus.Name = "PrgStatus";
            PrgStatus.Size = new Size(150, 16);
            // 
            // PnlLeft
            // 
            PnlLeft.AutoScroll = true;
            PnlLeft.Controls.Add(FiltrateInfo);
            PnlLeft.Controls.Add(CakeInfo);
            PnlLeft.Controls.Add(BtnApply);
            PnlLeft.Controls.Add(PgdTest);
            PnlLeft.Dock = DockStyle.Left;
            PnlLeft.FlowDirection = FlowDirection.TopDown;
            PnlLeft.WrapContents = false;
            PnlLeft.Location = new Point(0, 24);
            PnlLeft.Name = "PnlLeft";
            PnlLeft.Size = new Size(460, 754);
            PnlLeft.TabIndex = 2;
            // 
            // FiltrateInfo
            // 
            FiltrateInfo.Location = new Point(3, 3);
            FiltrateInfo.Name = "FiltrateInfo";
            FiltrateInfo.Size = new Size(436, 268);
            FiltrateInfo.TabIndex = 0;
            // 
            // CakeInfo
            // 
            CakeInfo.Location = new Point(3, 274);
            CakeInfo.Name = "CakeInfo";
            CakeInfo.Size = new Size(695, 100);
            CakeInfo.TabIndex = 1;
            // 
            // BtnApply
            // 
            BtnApply.Enabled = false;
            BtnApply.Location = new Point(9, 377);
            BtnApply.Name = "BtnApply";
            BtnApply.Size = new Size(120, 27);
            BtnApply.TabIndex = 2;
            BtnApply.Text = "global§apply";
            BtnApply.UseVisualStyleBackColor = true;
            BtnApply.Click += BtnApply_Click;
            // 
            // PgdTest
            // 
            PgdTest.Location = new Point(3, 410);
            PgdTest.Name = "PgdTest";
            PgdTest.Size = new Size(436, 340);
            PgdTest.TabIndex = 3;
            PgdTest.ToolbarVisible = false;
            PgdTest.PropertyValueChanged += PgdTest_PropertyValueChanged;
            // 
            // TabMain
            // 
            TabMain.Dock = DockStyle.Fill;
            TabMain.Location = new Point(460, 24);
            TabMain.Name = "TabMain";
            TabMain.SelectedIndex = 0;
            TabMain.Size = new Size(820, 754);
            TabMain.TabIndex = 3;
            // 
            // Main
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1280, 800);
            Controls.Add(TabMain);
            Controls.Add(PnlLeft);
            Controls.Add(StatusMain);
            Controls.Add(MenuMain);
            MainMenuStrip = MenuMain;
            Name = "Main";
            StartPosition = FormStartPosition.CenterScreen;
            Load += Main_Load;
            MenuMain.ResumeLayout(false);
            MenuMain.PerformLayout();
            PnlLeft.ResumeLayout(false);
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
        private ToolStripProgressBar PrgStatus;
        private ToolStripMenuItem MnuOpen;
        private ToolStripMenuItem MnuReport;
        private FlowLayoutPanel PnlLeft;
        private CellFit.UsrCtrl.FiltrateInformations FiltrateInfo;
        private CellFit.UsrCtrl.CakeInformations CakeInfo;
        private Button BtnApply;
        private PropertyGrid PgdTest;
        private TabControl TabMain;
    }
}
