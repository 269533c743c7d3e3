namespace QuadraVex
{
    partial class Form1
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tsmiNewGame = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSize = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSize2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSize3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSize4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSize5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSize6 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSize7 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPause = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiElapsedTime = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGameStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSeed = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiColors = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.Silver;
            this.menuStrip1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiNewGame,
            this.tsmiSize,
            this.tsmiHint,
            this.tsmiPause,
            this.tsmiElapsedTime,
            this.tsmiGameStatus,
            this.tsmiSeed,
            this.tsmiColors,
            this.tsmiHelp});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(8, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(953, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // tsmiNewGame
            // 
            this.tsmiNewGame.Name = "tsmiNewGame";
            this.tsmiNewGame.Size = new System.Drawing.Size(83, 20);
            this.tsmiNewGame.Text = "NEW GAME";
            this.tsmiNewGame.Click += new System.EventHandler(this.tsmiNewGame_Click);
            // 
            // tsmiSize
            // 
            this.tsmiSize.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSize2,
            this.tsmiSize3,
            this.tsmiSize4,
            this.tsmiSize5,
            this.tsmiSize6,
            this.tsmiSize7});
            this.tsmiSize.Name = "tsmiSize";
            this.tsmiSize.Size = new System.Drawing.Size(43, 20);
            this.tsmiSize.Text = "SIZE";
            // 
            // tsmiSize2
            // 
            this.tsmiSize2.Name = "tsmiSize2";
            this.tsmiSize2.Size = new System.Drawing.Size(95, 22);
            this.tsmiSize2.Text = "2x2";
            this.tsmiSize2.Click += new System.EventHandler(this.tsmiSize2_Click);
            // 
            // tsmiSize3
            // 
            this.tsmiSize3.Name = "tsmiSize3";
            this.tsmiSize3.Size = new System.Drawing.Size(95, 22);
            this.tsmiSize3.Text = "3x3";
            this.tsmiSize3.Click += new System.EventHandler(this.tsmiSize3_Click);
            // 
            // tsmiSize4
            // 
            this.tsmiSize4.Name = "tsmiSize4";
            this.tsmiSize4.Size = new System.Drawing.Size(95, 22);
            this.tsmiSize4.Text = "4x4";
            this.tsmiSize4.Click += new System.EventHandler(this.tsmiSize4_Click);
            // 
            // tsmiSize5
            // 
            this.tsmiSize5.Name = "tsmiSize5";
            this.tsmiSize5.Size = new System.Drawing.Size(95, 22);
            this.tsmiSize5.Text = "5x5";
            this.tsmiSize5.Click += new System.EventHandler(this.tsmiSize5_Click);
            // 
            // tsmiSize6
            // 
            this.tsmiSize6.Name = "tsmiSize6";
            this.tsmiSize6.Size = new System.Drawing.Size(95, 22);
            this.tsmiSize6.Text = "6x6";
            this.tsmiSize6.Click += new System.EventHandler(this.tsmiSize6_Click);
            // 
            // tsmiSize7
            // 
            this.tsmiSize7.Name = "tsmiSize7";
            this.tsmiSize7.Size = new System.Drawing.Size(95, 22);
            this.tsmiSize7.Text = "7x7";
            this.tsmiSize7.Click += new System.EventHandler(this.tsmiSize7_Click);
            // 
            // tsmiHint
            // 
            this.tsmiHint.Name = "tsmiHint";
            this.tsmiHint.Size = new System.Drawing.Size(48, 20);
            this.tsmiHint.Text = "HINT";
            this.tsmiHint.Click += new System.EventHandler(this.tsmiHint_Click);
            // 
            // tsmiPause
            // 
            this.tsmiPause.Name = "tsmiPause";
            this.tsmiPause.Size = new System.Drawing.Size(56, 20);
            this.tsmiPause.Text = "PAUSE";
            this.tsmiPause.Click += new System.EventHandler(this.tsmiPause_Click);
            // 
            // tsmiElapsedTime
            // 
            this.tsmiElapsedTime.Name = "tsmiElapsedTime";
            this.tsmiElapsedTime.Size = new System.Drawing.Size(156, 20);
            this.tsmiElapsedTime.Text = "ELAPSED TIME:  00:00:00";
            // 
            // tsmiGameStatus
            // 
            this.tsmiGameStatus.Name = "tsmiGameStatus";
            this.tsmiGameStatus.Size = new System.Drawing.Size(133, 20);
            this.tsmiGameStatus.Text = "GAME IN PROGRESS";
            // 
            // tsmiHelp
            // 
            this.tsmiHelp.Name = "tsmiHelp";
            this.tsmiHelp.Size = new System.Drawing.Size(47, 20);
            this.tsmiHelp.Text = "HELP";
            this.tsmiHelp.Click += new System.EventHandler(this.tsmiHelp_Click);
            // 
            // tsmiSeed
            // 
            this.tsmiSeed.Name = "tsmiSeed";
            this.tsmiSeed.Size = new System.Drawing.Size(47, 20);
            this.tsmiSeed.Text = "SEED";
            this.tsmiSeed.Click += new System.EventHandler(this.tsmiSeed_Click);
            // 
            // tsmiColors
            // 
            this.tsmiColors.Name = "tsmiColors";
            this.tsmiColors.Size = new System.Drawing.Size(65, 20);
            this.tsmiColors.Text = "COLORS";
            this.tsmiColors.Click += new System.EventHandler(this.tsmiColors_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 24);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(953, 498);
            this.pnlMain.TabIndex = 1;
            this.pnlMain.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlMain_Paint);
            this.pnlMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlMain_MouseMove);
            this.pnlMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlMain_MouseDown);
            this.pnlMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlMain_MouseUp);
            this.pnlMain.SizeChanged += new System.EventHandler(this.pnlMain_SizeChanged);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(953, 522);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Arial Black", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QuadraVex";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
            this.ResizeEnd += new System.EventHandler(this.Form1_ResizeEnd);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.ToolStripMenuItem tsmiNewGame;
        private System.Windows.Forms.ToolStripMenuItem tsmiSize;
        private System.Windows.Forms.ToolStripMenuItem tsmiSize2;
        private System.Windows.Forms.ToolStripMenuItem tsmiSize3;
        private System.Windows.Forms.ToolStripMenuItem tsmiSize4;
        private System.Windows.Forms.ToolStripMenuItem tsmiSize5;
        private System.Windows.Forms.ToolStripMenuItem tsmiSize6;
        private System.Windows.Forms.ToolStripMenuItem tsmiSize7;
        private System.Windows.Forms.ToolStripMenuItem tsmiHint;
        private System.Windows.Forms.ToolStripMenuItem tsmiPause;
        private System.Windows.Forms.ToolStripMenuItem tsmiElapsedTime;
        private System.Windows.Forms.ToolStripMenuItem tsmiGameStatus;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripMenuItem tsmiHelp;
        private System.Windows.Forms.ToolStripMenuItem tsmiSeed;
        private System.Windows.Forms.ToolStripMenuItem tsmiColors;

    }
}
