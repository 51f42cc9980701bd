namespace CellFit.UsrCtrl
{
    partial class FiltrateInformations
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
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            txtDynamicViscosity = new TextBox();
            txtDensity = new TextBox();
            cboDynamicViscosityUnit = new ComboBox();
            lblTDynamicViscosity = new Label();
            lblTDensity = new Label();
            ChkMoreParameters = new CheckBox();
            DgvMoreParameters = new DataGridView();
            CboDensityUnit = new ComboBox();
            TxtAspect = new TextBox();
            LblTAspect = new Label();
            colLabel = new DataGridViewTextBoxColumn();
            colValue = new DataGridViewTextBoxColumn();
            colUnit = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)DgvMoreParameters).BeginInit();
            SuspendLayout();
            // 
            // txtDynamicViscosity
            // 
            txtDynamicViscosity.Location = new Point(242, 25);
            txtDynamicViscosity.Margin = new Padding(4, 3, 4, 3);
            txtDynamicViscosity.Name = "txtDynamicViscosity";
            txtDynamicViscosity.Size = new Size(115, 23);
            txtDynamicViscosity.TabIndex = 9;
            // 
            // txtDensity
            // 
            txtDensity.Location = new Point(9, 25);
            txtDensity.Margin = new Padding(4, 3, 4, 3);
            txtDensity.Name = "txtDensity";
            txtDensity.Size = new Size(115, 23);
            txtDensity.TabIndex = 8;
            // 
            // cboDynamicViscosityUnit
            // 
            cboDynamicViscosityUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            cboDynamicViscosityUnit.FormattingEnabled = true;
            cboDynamicViscosityUnit.Location = new Point(365, 25);
            cboDynamicViscosityUnit.Margin = new Padding(4, 3, 4, 3);
            cboDynamicViscosityUnit.Name = "cboDynamicViscosityUnit";
            cboDynamicViscosityUnit.Size = new Size(70, 23);
            cboDynamicViscosityUnit.TabIndex = 7;
            // 
            // lblTDynamicViscosity
            // 
            lblTDynamicViscosity.AutoSize = true;
            lblTDynamicViscosity.Location = new Point(242, 7);
            lblTDynamicViscosity.Margin = new Padding(4, 0, 4, 0);
            lblTDynamicViscosity.Name = "lblTDynamicViscosity";
            lblTDynamicViscosity.Size = new Size(137, 15);
            lblTDynamicViscosity.TabIndex = 6;
            lblTDynamicViscosity.Text = "cellfit§dynamic_viscosity";
            // 
            // lblTDensity
            // 
            lblTDensity.AutoSize = true;
            lblTDensity.Location = new Point(6, 7);
            lblTDensity.Margin = new Padding(4, 0, 4, 0);
            lblTDensity.Name = "lblTDensity";
            lblTDensity.Size = new Size(140, 15);
            lblTDensity.TabIndex = 5;
            lblTDensity.Text = "cellfit§fluid_mass_density";
            // 
            // ChkMoreParameters
            // 
            ChkMoreParameters.AutoSize = true;
            ChkMoreParameters.Location = new Point(4, 100);
            ChkMoreParameters.Margin = new Padding(4, 3, 4, 3);
            ChkMoreParameters.Name = "ChkMoreParameters";
            ChkMoreParameters.Size = new Size(163, 19);
            ChkMoreParameters.TabIndex = 11;
            ChkMoreParameters.Text = "global§additional_settings";
            ChkMoreParameters.UseVisualStyleBackColor = true;
            ChkMoreParameters.CheckedChanged += ChkMoreParameters_CheckedChanged;
            // 
            // DgvMoreParameters
            // 
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            DgvMoreParameters.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            DgvMoreParameters.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DgvMoreParameters.Columns.AddRange(new DataGridViewColumn[] { colLabel, colValue, colUnit });
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            DgvMoreParameters.DefaultCellStyle = dataGridViewCellStyle2;
            DgvMoreParameters.Location = new Point(9, 127);
            DgvMoreParameters.Margin = new Padding(4, 3, 4, 3);
            DgvMoreParameters.Name = "DgvMoreParameters";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            DgvMoreParameters.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            DgvMoreParameters.RowHeadersVisible = false;
            DgvMoreParameters.Size = new Size(330, 125);
            DgvMoreParameters.TabIndex = 10;
            DgvMoreParameters.Visible = false;
            // 
            // CboDensityUnit
            // 
            CboDensityUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            CboDensityUnit.FormattingEnabled = true;
            CboDensityUnit.Location = new Point(132, 25);
            CboDensityUnit.Margin = new Padding(4, 3, 4, 3);
            CboDensityUnit.Name = "CboDensityUnit";
            CboDensityUnit.Size = new Size(70, 23);
            CboDensityUnit.TabIndex = 12;
            // 
            // TxtAspect
            // 
            TxtAspect.Location = new Point(9, 69);
            TxtAspect.Margin = new Padding(4, 3, 4, 3);
            TxtAspect.Name = "TxtAspect";
            TxtAspect.Size = new Size(209, 23);
            TxtAspect.TabIndex = 14;
            // 
            // LblTAspect
            // 
            LblTAspect.AutoSize = true;
            LblTAspect.Location = new Point(6, 51);
            LblTAspect.Margin = new Padding(4, 0, 4, 0);
            LblTAspect.Name = "LblTAspect";
            LblTAspect.Size = new Size(102, 15);
            LblTAspect.TabIndex = 13;
            LblTAspect.Text = "cellfit§appearance";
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
            // FiltrateInformations
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Transparent;
            Controls.Add(TxtAspect);
            Controls.Add(LblTAspect);
            Controls.Add(CboDensityUnit);
            Controls.Add(ChkMoreParameters);
            Controls.Add(DgvMoreParameters);
            Controls.Add(txtDynamicViscosity);
            Controls.Add(txtDensity);
            Controls.Add(cboDynamicViscosityUnit);
            Controls.Add(lblTDynamicViscosity);
            Controls.Add(lblTDensity);
            Margin = new Padding(4, 3, 4, 3);
            MinimumSize = new Size(436, 66);
            Name = "FiltrateInformations";
            Size = new Size(436, 268);
            ((System.ComponentModel.ISupportInitialize)DgvMoreParameters).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private TextBox txtDynamicViscosity;
        private TextBox txtDensity;
        private ComboBox cboDynamicViscosityUnit;
        private Label lblTDynamicViscosity;
        private Label lblTDensity;
        private CheckBox ChkMoreParameters;
        private DataGridView DgvMoreParameters;
        private ComboBox CboDensityUnit;
        private TextBox TxtAspect;
        private Label LblTAspect;
        private DataGridViewTextBoxColumn colLabel;
        private DataGridViewTextBoxColumn colValue;
        private DataGridViewTextBoxColumn colUnit;
    }
}
