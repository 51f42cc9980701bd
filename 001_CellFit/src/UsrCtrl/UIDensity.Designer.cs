namespace CellFit.UsrCtrl
{
	partial class UIDensity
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
			this.CboDensityUnit = new System.Windows.Forms.ComboBox();
			this.TxtDensity = new System.Windows.Forms.TextBox();
			this.lblTDensity = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// CboDensityUnit
			// 
			this.CboDensityUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CboDensityUnit.FormattingEnabled = true;
			this.CboDensityUnit.Location = new System.Drawing.Point(272, 7);
			this.CboDensityUnit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.CboDensityUnit.Name = "CboDensityUnit";
			this.CboDensityUnit.Size = new System.Drawing.Size(70, 23);
			this.CboDensityUnit.TabIndex = 15;
			this.CboDensityUnit.SelectedIndexChanged += new System.EventHandler(this.CboDensityUnit_SelectedIndexChanged);
			// 
			// TxtDensity
			// 
			this.TxtDensity.Location = new System.Drawing.Point(149, 8);
			this.TxtDensity.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.TxtDensity.Name = "TxtDensity";
			this.TxtDensity.Size = new System.Drawing.Size(115, 23);
			this.TxtDensity.TabIndex = 14;
			this.TxtDensity.Validated += new System.EventHandler(this.TxtDensity_Validated);
			// 
			// lblTDensity
			// 
			this.lblTDensity.AutoSize = true;
			this.lblTDensity.Location = new System.Drawing.Point(4, 10);
			this.lblTDensity.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblTDensity.Name = "lblTDensity";
			this.lblTDensity.Size = new System.Drawing.Size(115, 15);
			this.lblTDensity.TabIndex = 13;
			this.lblTDensity.Text = "global§mass_density";
			// 
			// UIDensity
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.CboDensityUnit);
			this.Controls.Add(this.TxtDensity);
			this.Controls.Add(this.lblTDensity);
			this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.Name = "UIDensity";
			this.Size = new System.Drawing.Size(349, 35);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ComboBox CboDensityUnit;
		private System.Windows.Forms.TextBox TxtDensity;
		private System.Windows.Forms.Label lblTDensity;
	}
}
