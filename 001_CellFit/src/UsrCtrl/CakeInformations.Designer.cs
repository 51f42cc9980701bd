namespace CellFit.UsrCtrl
{
    partial class CakeInformations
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

        private void InitializeComponent()
        {
            txtDryContent = new System.Windows.Forms.TextBox();
            txtWetContent = new System.Windows.Forms.TextBox();
            lblTDryContent = new System.Windows.Forms.Label();
            lblTWetContent = new System.Windows.Forms.Label();
            txtHeight = new System.Windows.Forms.TextBox();
            lblTHeight = new System.Windows.Forms.Label();
            TxtAspect = new System.Windows.Forms.TextBox();
            LblAspect = new System.Windows.Forms.Label();
            TxtDetachment = new System.Windows.Forms.TextBox();
            LblDetachment = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // txtDryContent
            // 
            txtDryContent.Location = new System.Drawing.Point(12, 74);
            txtDryContent.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtDryContent.Name = "txtDryContent";
            txtDryContent.Size = new System.Drawing.Size(115, 23);
            txtDryContent.TabIndex = 8;
            // 
            // txtWetContent
            // 
            txtWetContent.Location = new System.Drawing.Point(12, 25);
            txtWetContent.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtWetContent.Name = "txtWetContent";
            txtWetContent.Size = new System.Drawing.Size(115, 23);
            txtWetContent.TabIndex = 7;
            // 
            // lblTDryContent
            // 
            lblTDryContent.AutoSize = true;
            lblTDryContent.Location = new System.Drawing.Point(12, 55);
            lblTDryContent.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblTDryContent.Name = "lblTDryContent";
            lblTDryContent.Size = new System.Drawing.Size(90, 15);
            lblTDryContent.TabIndex = 6;
            lblTDryContent.Text = "cellfit§dry_mass";
            // 
            // lblTWetContent
            // 
            lblTWetContent.AutoSize = true;
            lblTWetContent.Location = new System.Drawing.Point(12, 7);
            lblTWetContent.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblTWetContent.Name = "lblTWetContent";
            lblTWetContent.Size = new System.Drawing.Size(92, 15);
            lblTWetContent.TabIndex = 5;
            lblTWetContent.Text = "cellfit§wet_mass";
            // 
            // txtHeight
            // 
            txtHeight.Location = new System.Drawing.Point(174, 28);
            txtHeight.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtHeight.Name = "txtHeight";
            txtHeight.Size = new System.Drawing.Size(115, 23);
            txtHeight.TabIndex = 10;
            // 
            // lblTHeight
            // 
            lblTHeight.AutoSize = true;
            lblTHeight.Location = new System.Drawing.Point(174, 10);
            lblTHeight.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblTHeight.Name = "lblTHeight";
            lblTHeight.Size = new System.Drawing.Size(90, 15);
            lblTHeight.TabIndex = 9;
            lblTHeight.Text = "cellfit§thickness";
            // 
            // TxtAspect
            // 
            TxtAspect.Location = new System.Drawing.Point(362, 74);
            TxtAspect.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TxtAspect.Name = "TxtAspect";
            TxtAspect.Size = new System.Drawing.Size(264, 23);
            TxtAspect.TabIndex = 12;
            // 
            // LblAspect
            // 
            LblAspect.AutoSize = true;
            LblAspect.Location = new System.Drawing.Point(362, 56);
            LblAspect.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            LblAspect.Name = "LblAspect";
            LblAspect.Size = new System.Drawing.Size(102, 15);
            LblAspect.TabIndex = 11;
            LblAspect.Text = "cellfit§appearance";
            // 
            // TxtDetachment
            // 
            TxtDetachment.Location = new System.Drawing.Point(362, 25);
            TxtDetachment.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TxtDetachment.Name = "TxtDetachment";
            TxtDetachment.Size = new System.Drawing.Size(264, 23);
            TxtDetachment.TabIndex = 14;
            // 
            // LblDetachment
            // 
            LblDetachment.AutoSize = true;
            LblDetachment.Location = new System.Drawing.Point(362, 7);
            LblDetachment.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            LblDetachment.Name = "LblDetachment";
            LblDetachment.Size = new System.Drawing.Size(105, 15);
            LblDetachment.TabIndex = 13;
            LblDetachment.Text = "cellfit§detachment";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(135, 28);
            label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(14, 15);
            label1.TabIndex = 15;
            label1.Text = "g";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(135, 77);
            label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(14, 15);
            label2.TabIndex = 16;
            label2.Text = "g";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(297, 31);
            label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(29, 15);
            label3.TabIndex = 17;
            label3.Text = "mm";
            // 
            // CakeInformations
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Transparent;
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(TxtDetachment);
            Controls.Add(LblDetachment);
            Controls.Add(TxtAspect);
            Controls.Add(LblAspect);
            Controls.Add(txtHeight);
            Controls.Add(lblTHeight);
            Controls.Add(txtDryContent);
            Controls.Add(txtWetContent);
            Controls.Add(lblTDryContent);
            Controls.Add(lblTWetContent);
            Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            Name = "CakeInformations";
            Size = new System.Drawing.Size(695, 97);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtDryContent;
        private System.Windows.Forms.TextBox txtWetContent;
        private System.Windows.Forms.Label lblTDryContent;
        private System.Windows.Forms.Label lblTWetContent;
        private System.Windows.Forms.TextBox txtHeight;
        private System.Windows.Forms.Label lblTHeight;
        private System.Windows.Forms.TextBox TxtAspect;
        private System.Windows.Forms.Label LblAspect;
        private System.Windows.Forms.TextBox TxtDetachment;
        private System.Windows.Forms.Label LblDetachment;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
    }
}
