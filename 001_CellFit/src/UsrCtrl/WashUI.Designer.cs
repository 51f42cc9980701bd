namespace CellFit.UsrCtrl
{
    partial class WashUI
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            PnlLeft = new System.Windows.Forms.Panel();
            WashInformationsMain = new WashInformations();
            PnlFiltrates = new System.Windows.Forms.Panel();
            TabFiltrateControl = new System.Windows.Forms.TabControl();
            tabControl1 = new System.Windows.Forms.TabControl();
            TabChart = new System.Windows.Forms.TabPage();
            ChMain = new ScottPlot.WinForms.FormsPlot();
            TabResults = new System.Windows.Forms.TabPage();
            DgvResults = new System.Windows.Forms.DataGridView();
            colTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colMass = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colMassSurface = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colFlowRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colSurfaceFlowRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            PnlLeft.SuspendLayout();
            PnlFiltrates.SuspendLayout();
            tabControl1.SuspendLayout();
            TabChart.SuspendLayout();
            TabResults.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)DgvResults).BeginInit();
            SuspendLayout();
            // 
            // PnlLeft
            // 
            PnlLeft.Controls.Add(WashInformationsMain);
            PnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            PnlLeft.Location = new System.Drawing.Point(0, 0);
            PnlLeft.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            PnlLeft.Name = "PnlLeft";
            PnlLeft.Size = new System.Drawing.Size(363, 623);
            PnlLeft.TabIndex = 2;
            // 
            // WashInformationsMain
            // 
            WashInformationsMain.BackColor = System.Drawing.Color.Transparent;
            WashInformationsMain.Dock = System.Windows.Forms.DockStyle.Top;
            WashInformationsMain.Location = new System.Drawing.Point(0, 0);
            WashInformationsMain.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            WashInformationsMain.Name = "WashInformationsMain";
            WashInformationsMain.Size = new System.Drawing.Size(363, 473);
            WashInformationsMain.TabIndex = 0;
            // 
            // PnlFiltrates
            // 
            PnlFiltrates.Controls.Add(TabFiltrateControl);
            PnlFiltrates.Dock = System.Windows.Forms.DockStyle.Bottom;
            PnlFiltrates.Location = new System.Drawing.Point(363, 422);
            PnlFiltrates.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            PnlFiltrates.Name = "PnlFiltrates";
            PnlFiltrates.Size = new System.Drawing.Size(728, 201);
            PnlFiltrates.TabIndex = 3;
            // 
            // TabFiltrateControl
            // 
            TabFiltrateControl.Dock = System.Windows.Forms.DockStyle.Fill;
            TabFiltrateControl.Location = new System.Drawing.Point(0, 0);
            TabFiltrateControl.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TabFiltrateControl.Name = "TabFiltrateControl";
            TabFiltrateControl.SelectedIndex = 0;
            TabFiltrateControl.Size = new System.Drawing.Size(728, 201);
            TabFiltrateControl.TabIndex = 2;
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(TabChart);
            tabControl1.Controls.Add(TabResults);
            tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControl1.Location = new System.Drawing.Point(363, 0);
            tabControl1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(728, 422);
            tabControl1.TabIndex = 4;
            // 
            // TabChart
            // 
            TabChart.Controls.Add(ChMain);
            TabChart.Location = new System.Drawing.Point(4, 24);
            TabChart.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TabChart.Name = "TabChart";
            TabChart.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TabChart.Size = new System.Drawing.Size(720, 394);
            TabChart.TabIndex = 0;
            TabChart.Text = "global§chart";
            TabChart.UseVisualStyleBackColor = true;
            // 
            // ChMain
            // 
            ChMain.DisplayScale = 1F;
            ChMain.Dock = System.Windows.Forms.DockStyle.Fill;
            ChMain.Location = new System.Drawing.Point(4, 3);
            ChMain.Name = "ChMain";
            ChMain.Size = new System.Drawing.Size(712, 388);
            ChMain.TabIndex = 0;
            // 
            // TabResults
            // 
            TabResults.Controls.Add(DgvResults);
            TabResults.Location = new System.Drawing.Point(4, 24);
            TabResults.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TabResults.Name = "TabResults";
            TabResults.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TabResults.Size = new System.Drawing.Size(720, 394);
            TabResults.TabIndex = 1;
            TabResults.Text = "global§results";
            TabResults.UseVisualStyleBackColor = true;
            // 
            // DgvResults
            // 
            DgvResults.AllowUserToAddRows = false;
            DgvResults.AllowUserToDeleteRows = false;
            DgvResults.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DgvResults.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { colTime, colMass, colMassSurface, colFlowRate, colSurfaceFlowRate });
            DgvResults.Dock = System.Windows.Forms.DockStyle.Fill;
            DgvResults.Location = new System.Drawing.Point(4, 3);
            DgvResults.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            DgvResults.Name = "DgvResults";
            DgvResults.ReadOnly = true;
            DgvResults.RowHeadersVisible = false;
            DgvResults.Size = new System.Drawing.Size(712, 388);
            DgvResults.TabIndex = 0;
            // 
            // colTime
            // 
            colTime.HeaderText = "Temps (min)";
            colTime.Name = "colTime";
            colTime.ReadOnly = true;
            // 
            // colMass
            // 
            colMass.HeaderText = "Masse (g)";
            colMass.Name = "colMass";
            colMass.ReadOnly = true;
            // 
            // colMassSurface
            // 
            colMassSurface.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            colMassSurface.HeaderText = "Masse (kg/m²)";
            colMassSurface.Name = "colMassSurface";
            colMassSurface.ReadOnly = true;
            // 
            // colFlowRate
            // 
            colFlowRate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            colFlowRate.HeaderText = "Débit (kg/h)";
            colFlowRate.Name = "colFlowRate";
            colFlowRate.ReadOnly = true;
            // 
            // colSurfaceFlowRate
            // 
            colSurfaceFlowRate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            colSurfaceFlowRate.HeaderText = "Débit (kg/h.m²)";
            colSurfaceFlowRate.Name = "colSurfaceFlowRate";
            colSurfaceFlowRate.ReadOnly = true;
            // 
            // WashUI
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tabControl1);
            Controls.Add(PnlFiltrates);
            Controls.Add(PnlLeft);
            Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            Name = "WashUI";
            Size = new System.Drawing.Size(1091, 623);
            PnlLeft.ResumeLayout(false);
            PnlFiltrates.ResumeLayout(false);
            tabControl1.ResumeLayout(false);
            TabChart.ResumeLayout(false);
            TabResults.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)DgvResults).EndInit();
            ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Panel PnlLeft;
        private WashInformations WashInformationsMain;
        private System.Windows.Forms.Panel PnlFiltrates;
        private System.Windows.Forms.TabControl TabFiltrateControl;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage TabChart;
        private ScottPlot.WinForms.FormsPlot ChMain;
        private System.Windows.Forms.TabPage TabResults;
        private System.Windows.Forms.DataGridView DgvResults;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMass;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMassSurface;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFlowRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSurfaceFlowRate;
    }
}
