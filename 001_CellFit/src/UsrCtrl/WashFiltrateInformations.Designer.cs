namespace CellFit.UsrCtrl
{
	partial class WashFiltrateInformations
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
			System.Windows.Forms.DataGridViewCellStyle columnHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle rowHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
			this.ChkMoreParameters = new System.Windows.Forms.CheckBox();
			this.DgvMoreParameters = new System.Windows.Forms.DataGridView();
			this.TxtCumulatedMass = new System.Windows.Forms.TextBox();
			this.LblTCumulatedMass = new System.Windows.Forms.Label();
			this.TxtMass = new System.Windows.Forms.TextBox();
			this.LblTMass = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.colLabel = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.DgvMoreParameters)).BeginInit();
			this.SuspendLayout();
			// 
			// ChkMoreParameters
			// 
			this.ChkMoreParameters.AutoSize = true;
			this.ChkMoreParameters.Location = new System.Drawing.Point(337, 12);
			this.ChkMoreParameters.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.ChkMoreParameters.Name = "ChkMoreParameters";
			this.ChkMoreParameters.Size = new System.Drawing.Size(163, 19);
			this.ChkMoreParameters.TabIndex = 13;
			this.ChkMoreParameters.Text = "global§additional_settings";
			this.ChkMoreParameters.UseVisualStyleBackColor = true;
			this.ChkMoreParameters.CheckedChanged += new System.EventHandler(this.ChkMoreParameters_CheckedChanged);
			// 
			// DgvMoreParameters
			// 
			columnHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			columnHeadersStyle.BackColor = System.Drawing.SystemColors.Control;
			columnHeadersStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			columnHeadersStyle.ForeColor = System.Drawing.SystemColors.WindowText;
			columnHeadersStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			columnHeadersStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			columnHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.DgvMoreParameters.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
			this.DgvMoreParameters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DgvMoreParameters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colLabel,
			this.colValue,
			this.colUnit});
			defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
			defaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
			defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.DgvMoreParameters.DefaultCellStyle = defaultCellStyle;
			this.DgvMoreParameters.Location = new System.Drawing.Point(338, 38);
			this.DgvMoreParameters.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.DgvMoreParameters.Name = "DgvMoreParameters";
			rowHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			rowHeadersStyle.BackColor = System.Drawing.SystemColors.Control;
			rowHeadersStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			rowHeadersStyle.ForeColor = System.Drawing.SystemColors.WindowText;
			rowHeadersStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			rowHeadersStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			rowHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.DgvMoreParameters.RowHeadersDefaultCellStyle = rowHeadersStyle;
			this.DgvMoreParameters.RowHeadersVisible = false;
			this.DgvMoreParameters.Size = new System.Drawing.Size(330, 125);
			this.DgvMoreParameters.TabIndex = 12;
			this.DgvMoreParameters.Visible = false;
			// 
			// TxtCumulatedMass
			// 
			this.TxtCumulatedMass.Location = new System.Drawing.Point(4, 30);
			this.TxtCumulatedMass.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.TxtCumulatedMass.Name = "TxtCumulatedMass";
			this.TxtCumulatedMass.Size = new System.Drawing.Size(115, 23);
			this.TxtCumulatedMass.TabIndex = 15;
			// 
			// LblTCumulatedMass
			// 
			this.LblTCumulatedMass.AutoSize = true;
			this.LblTCumulatedMass.Location = new System.Drawing.Point(4, 12);
			this.LblTCumulatedMass.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.LblTCumulatedMass.Name = "LblTCumulatedMass";
			this.LblTCumulatedMass.Size = new System.Drawing.Size(134, 15);
			this.LblTCumulatedMass.TabIndex = 14;
			this.LblTCumulatedMass.Text = "global§cumulated_mass";
			// 
			// TxtMass
			// 
			this.TxtMass.Location = new System.Drawing.Point(4, 99);
			this.TxtMass.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.TxtMass.Name = "TxtMass";
			this.TxtMass.Size = new System.Drawing.Size(115, 23);
			this.TxtMass.TabIndex = 17;
			// 
			// LblTMass
			// 
			this.LblTMass.AutoSize = true;
			this.LblTMass.Location = new System.Drawing.Point(4, 81);
			this.LblTMass.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.LblTMass.Name = "LblTMass";
			this.LblTMass.Size = new System.Drawing.Size(72, 15);
			this.LblTMass.TabIndex = 16;
			this.LblTMass.Text = "global§mass";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(125, 33);
			this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(14, 15);
			this.label1.TabIndex = 18;
			this.label1.Text = "g";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(125, 102);
			this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(14, 15);
			this.label2.TabIndex = 19;
			this.label2.Text = "g";
			// 
			// colLabel
			// 
			this.colLabel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colLabel.HeaderText = "global§name";
			this.colLabel.Name = "colLabel";
			// 
			// colValue
			// 
			this.colValue.HeaderText = "global§value";
			this.colValue.Name = "colValue";
			this.colValue.Width = 62;
			// 
			// colUnit
			// 
			this.colUnit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.colUnit.HeaderText = "global§unit";
			this.colUnit.Name = "colUnit";
			this.colUnit.Width = 83;
			// 
			// WashFiltrateInformations
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.TxtMass);
			this.Controls.Add(this.LblTMass);
			this.Controls.Add(this.TxtCumulatedMass);
			this.Controls.Add(this.LblTCumulatedMass);
			this.Controls.Add(this.ChkMoreParameters);
			this.Controls.Add(this.DgvMoreParameters);
			this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.Name = "WashFiltrateInformations";
			this.Size = new System.Drawing.Size(677, 171);
			((System.ComponentModel.ISupportInitialize)(this.DgvMoreParameters)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.CheckBox ChkMoreParameters;
		private System.Windows.Forms.DataGridView DgvMoreParameters;
		private System.Windows.Forms.TextBox TxtCumulatedMass;
		private System.Windows.Forms.Label LblTCumulatedMass;
		private System.Windows.Forms.TextBox TxtMass;
		private System.Windows.Forms.Label LblTMass;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DataGridViewTextBoxColumn colLabel;
		private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
		private System.Windows.Forms.DataGridViewTextBoxColumn colUnit;
	}
}
