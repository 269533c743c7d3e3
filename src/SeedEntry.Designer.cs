namespace QuadraVex
{
    partial class SeedEntry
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeedEntry));
            this.btnOkay = new System.Windows.Forms.Button();
            this.txtSeed = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAutoSelect = new System.Windows.Forms.Button();
            this.chkTwoWords = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // btnOkay
            // 
            this.btnOkay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnOkay.Location = new System.Drawing.Point(115, 144);
            this.btnOkay.Name = "btnOkay";
            this.btnOkay.Size = new System.Drawing.Size(88, 22);
            this.btnOkay.TabIndex = 0;
            this.btnOkay.Text = "Accept";
            this.btnOkay.UseVisualStyleBackColor = false;
            this.btnOkay.Click += new System.EventHandler(this.btnOkay_Click);
            // 
            // txtSeed
            // 
            this.txtSeed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtSeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSeed.Location = new System.Drawing.Point(28, 110);
            this.txtSeed.Name = "txtSeed";
            this.txtSeed.Size = new System.Drawing.Size(263, 21);
            this.txtSeed.TabIndex = 1;
            this.txtSeed.Text = "Your Seed Here";
            this.txtSeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSeed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSeed_KeyPress);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(37, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(267, 73);
            this.label1.TabIndex = 2;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(115, 210);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 22);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAutoSelect
            // 
            this.btnAutoSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnAutoSelect.Location = new System.Drawing.Point(115, 177);
            this.btnAutoSelect.Name = "btnAutoSelect";
            this.btnAutoSelect.Size = new System.Drawing.Size(88, 22);
            this.btnAutoSelect.TabIndex = 4;
            this.btnAutoSelect.Text = "Auto Select";
            this.btnAutoSelect.UseVisualStyleBackColor = false;
            this.btnAutoSelect.Click += new System.EventHandler(this.btnAutoSelect_Click);
            // 
            // chkTwoWords
            // 
            this.chkTwoWords.AutoSize = true;
            this.chkTwoWords.Location = new System.Drawing.Point(120, 244);
            this.chkTwoWords.Name = "chkTwoWords";
            this.chkTwoWords.Size = new System.Drawing.Size(81, 17);
            this.chkTwoWords.TabIndex = 5;
            this.chkTwoWords.Text = "Two Words";
            this.toolTip1.SetToolTip(this.chkTwoWords, "Selects 2-word vs 3-word seed phrases");
            this.chkTwoWords.UseVisualStyleBackColor = true;
            this.chkTwoWords.CheckedChanged += new System.EventHandler(this.chkTwoWords_CheckedChanged);
            // 
            // SeedEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(318, 276);
            this.Controls.Add(this.chkTwoWords);
            this.Controls.Add(this.btnAutoSelect);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtSeed);
            this.Controls.Add(this.btnOkay);
            this.Name = "SeedEntry";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Random Number Seed";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnOkay;
        private System.Windows.Forms.TextBox txtSeed;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnAutoSelect;
        private System.Windows.Forms.CheckBox chkTwoWords;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
