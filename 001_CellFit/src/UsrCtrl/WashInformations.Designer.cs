namespace CellFit.UsrCtrl
{
    partial class WashInformations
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
            LblTFluid = new Label();
            TxtFluid = new TextBox();
            LblTPressure = new Label();
            TxtPressure = new TextBox();
            LblUnitPressure = new Label();
            LblTTemperature = new Label();
            TxtTemperature = new TextBox();
            LblUnitTemperature = new Label();
            LblTLoadedMass = new Label();
            TxtLoadedMass = new TextBox();
            LblUnitLoadedMass = new Label();
            LblTComment = new Label();
            TxtComment = new TextBox();
            UIDensityWash = new UIDensity();
            ChkMoreParameters = new CheckBox();
            DgvMoreParameters = new DataGridView();
            colLabel = new DataGridViewTextBoxColumn();
            colValue = new DataGridViewTextBoxColumn();
            colUnit = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)DgvMoreParameters).BeginInit();
            SuspendLayout();
            // 
            // LblTFluid
            // 
            LblTFluid.AutoSize = true;
            LblTFluid.Location = new Point(6, 10);
            LblTFluid.Margin = new Padding(4, 0, 4, 0);
            LblTFluid.Name = "LblTFluid";
            LblTFluid.TabIndex = 0;
            LblTFluid.Text = "cellfit§solvent";
            // 
            // TxtFluid
            // 
            TxtFluid.Location = new Point(149, 7);
            TxtFluid.Margin = new Padding(4, 3, 4, 3);
            TxtFluid.Name = "TxtFluid";
            TxtFluid.Size = new Size(115, 23);
            TxtFluid.TabIndex = 1;
            // 
            // LblTPressure
            // 
            LblTPressure.AutoSize = true;
            LblTPressure.Location = new Point(6, 40);
            LblTPressure.Margin = new Padding(4, 0, 4, 0);
            LblTPressure.Name = "LblTPressure";
            LblTPressure.TabIndex = 2;
            LblTPressure.Text = "global§pressure";
            // 
            // TxtPressure
            // 
            TxtPressure.Location = new Point(149, 37);
            TxtPressure.Margin = new Padding(4, 3, 4, 3);
            TxtPressure.Name = "TxtPressure";
            TxtPressure.Size = new Size(115, 23);
            TxtPressure.TabIndex = 3;
            // 
            // LblUnitPressure
            // 
            LblUnitPressure.AutoSize = true;
            LblUnitPressure.Location = new Point(272, 40);
            LblUnitPressure.Margin = new Padding(4, 0, 4, 0);
            LblUnitPressure.Name = "LblUnitPressure";
            LblUnitPressure.TabIndex = 4;
            LblUnitPressure.Text = "bar";
            // 
            // LblTTemperature
            // 
            LblTTemperature.AutoSize = true;
            LblTTemperature.Location = new Point(6, 70);
            LblTTemperature.Margin = new Padding(4, 0, 4, 0);
            LblTTemperature.Name = "LblTTemperature";
            LblTTemperature.TabIndex = 5;
            LblTTemperature.Text = "global§temperature";
            // 
            // TxtTemperature
            // 
            TxtTemperature.Location = new Point(149, 67);
            TxtTemperature.Margin = new Padding(4, 3, 4, 3);
            TxtTemperature.Name = "TxtTemperature";
            TxtTemperature.Size = new Size(115, 23);
            TxtTemperature.TabIndex = 6;
            // 
            // LblUnitTemperature
            // 
            LblUnitTemperature.AutoSize = true;
            LblUnitTemperature.Location = new Point(272, 70);
            LblUnitTemperature.Margin = new Padding(4, 0, 4, 0);
            LblUnitTemperature.Name = "LblUnitTemperature";
            LblUnitTemperature.TabIndex = 7;
            LblUnitTemperature.Text = "°C";
            // 
            // LblTLoadedMass
            // 
            LblTLoadedMass.AutoSize = true;
            LblTLoadedMass.Location = new Point(6, 100);
            LblTLoadedMass.Margin = new Padding(4, 0, 4, 0);
            LblTLoadedMass.Name = "LblTLoadedMass";
            LblTLoadedMass.TabIndex = 8;
            LblTLoadedMass.Text = "cellfit§loaded_mass";
            // 
            // TxtLoadedMass
            // 
            TxtLoadedMass.Location = new Point(149, 97);
            TxtLoadedMass.Margin = new Padding(4, 3, 4, 3);
            TxtLoadedMass.Name = "TxtLoadedMass";
            TxtLoadedMass.Size = new Size(115, 23);
            TxtLoadedMass.TabIndex = 9;
            // 
            // LblUnitLoadedMass
            // 
            LblUnitLoadedMass.AutoSize = true;
            LblUnitLoadedMass.Location = new Point(272, 100);
            LblUnitLoadedMass.Margin = new Padding(4, 0, 4, 0);
            LblUnitLoadedMass.Name = "LblUnitLoadedMass";
            LblUnitLoadedMass.TabIndex = 10;
            LblUnitLoadedMass.Text = "g";
            // 
            // LblTComment
            // 
            LblTComment.AutoSize = true;
            LblTComment.Location = new Point(6, 170);
            LblTComment.Margin = new Padding(4, 0, 4, 0);
            LblTComment.Name = "LblTComment";
            LblTComment.TabIndex = 11;
            LblTComment.Text = "global§comments";
            // 
            // TxtComment
            // 
            TxtComment.Location = new Point(149, 167);
            TxtComment.Margin = new Padding(4, 3, 4, 3);
            TxtComment.Name = "TxtComment";
            TxtComment.Size = new Size(193, 23);
            TxtComment.TabIndex = 12;
            // 
            // UIDensityWash
            // 
            UIDensityWash.BackColor = Color.Transparent;
            UIDensityWash.Location = new Point(0, 127);
            UIDensityWash.Margin = new Padding(4, 3, 4, 3);
            UIDensityWash.Name = "UIDensityWash";
            UIDensityWash.Size = new Size(349, 35);
            UIDensityWash.TabIndex = 13;
            // 
            // ChkMoreParameters
            // 
            ChkMoreParameters.AutoSize = true;
            ChkMoreParameters.Location = new Point(6, 197);
            ChkMoreParameters.Margin = new Padding(4, 3, 4, 3);
            ChkMoreParameters.Name = "ChkMoreParameters";
            ChkMoreParameters.TabIndex = 14;
            ChkMoreParameters.Text = "global§additional_settings";
            ChkMoreParameters.UseVisualStyleBackColor = true;
            ChkMoreParameters.CheckedChanged += ChkMoreParameters_CheckedChanged;
            // 
            // DgvMoreParameters
            // 
            DgvMoreParameters.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DgvMoreParameters.Columns.AddRange(new DataGridViewColumn[] { colLabel, colValue, colUnit });
            DgvMoreParameters.Location = new Point(9, 224);
            DgvMoreParameters.Margin = new Padding(4, 3, 4, 3);
            DgvMoreParameters.Name = "DgvMoreParameters";
            DgvMoreParameters.RowHeadersVisible = false;
            DgvMoreParameters.Size = new Size(333, 125);
            DgvMoreParameters.TabIndex = 15;
            DgvMoreParameters.Visible = false;
            // 
            // colLabel
            // 
            colLabel.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colLabel.HeaderText = "global§name";
            colLabel.Name = "colLabel";
            // 
            // colValue
            // 
            colValue.HeaderText = "global§value";
            colValue.Name = "colValue";
            colValue.Width = 62;
            // 
            // colUnit
            // 
            colUnit.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            colUnit.HeaderText = "global§unit";
            colUnit.Name = "colUnit";
            colUnit.Width = 83;
            // 
            // WashInformations
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Transparent;
            Controls.Add(LblTFluid);
            Controls.Add(TxtFluid);
            Controls.Add(LblTPressure);
            Controls.Add(TxtPressure);
            Controls.Add(LblUnitPressure);
            Controls.Add(LblTTemperature);
            Controls.Add(TxtTemperature);
            Controls.Add(LblUnitTemperature);
            Controls.Add(LblTLoadedMass);
            Controls.Add(TxtLoadedMass);
            Controls.Add(LblUnitLoadedMass);
            Controls.Add(LblTComment);
            Controls.Add(TxtComment);
            Controls.Add(UIDensityWash);
            Controls.Add(ChkMoreParameters);
            Controls.Add(DgvMoreParameters);
            Margin = new Padding(4, 3, 4, 3);
            Name = "WashInformations";
            Size = new Size(363, 473);
            ((System.ComponentModel.ISupportInitialize)DgvMoreParameters).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private Label LblTFluid;
        private TextBox TxtFluid;
        private Label LblTPressure;
        private TextBox TxtPressure;
        private Label LblUnitPressure;
        private Label LblTTemperature;
        private TextBox TxtTemperature;
        private Label LblUnitTemperature;
        private Label LblTLoadedMass;
        private TextBox TxtLoadedMass;
        private Label LblUnitLoadedMass;
        private Label LblTComment;
        private TextBox TxtComment;
        private UIDensity UIDensityWash;
        private CheckBox ChkMoreParameters;
        private DataGridView DgvMoreParameters;
        private DataGridViewTextBoxColumn colLabel;
        private DataGridViewTextBoxColumn colValue;
        private DataGridViewTextBoxColumn colUnit;
    }
}
