namespace SudokuGame
{
    partial class Main_Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main_Form));
            this.Menu_menuStrip = new System.Windows.Forms.MenuStrip();
            this.游戏ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NewGame_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Exit_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.更多ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.About_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Time_label = new System.Windows.Forms.Label();
            this.Time_pictureBox = new System.Windows.Forms.PictureBox();
            this.Game_timer = new System.Windows.Forms.Timer(this.components);
            this.Top_panel = new System.Windows.Forms.Panel();
            this.Menu_menuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Time_pictureBox)).BeginInit();
            this.Top_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Menu_menuStrip
            // 
            this.Menu_menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.游戏ToolStripMenuItem,
            this.更多ToolStripMenuItem});
            this.Menu_menuStrip.Location = new System.Drawing.Point(0, 0);
            this.Menu_menuStrip.Name = "Menu_menuStrip";
            this.Menu_menuStrip.Size = new System.Drawing.Size(304, 25);
            this.Menu_menuStrip.TabIndex = 0;
            this.Menu_menuStrip.Text = "menuStrip1";
            // 
            // 游戏ToolStripMenuItem
            // 
            this.游戏ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewGame_ToolStripMenuItem,
            this.Exit_ToolStripMenuItem});
            this.游戏ToolStripMenuItem.Name = "游戏ToolStripMenuItem";
            this.游戏ToolStripMenuItem.Size = new System.Drawing.Size(61, 21);
            this.游戏ToolStripMenuItem.Text = "游戏(&G)";
            // 
            // NewGame_ToolStripMenuItem
            // 
            this.NewGame_ToolStripMenuItem.Name = "NewGame_ToolStripMenuItem";
            this.NewGame_ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.NewGame_ToolStripMenuItem.Text = "新游戏(&N)";
            this.NewGame_ToolStripMenuItem.Click += new System.EventHandler(this.NewGame_ToolStripMenuItem_Click);
            // 
            // Exit_ToolStripMenuItem
            // 
            this.Exit_ToolStripMenuItem.Name = "Exit_ToolStripMenuItem";
            this.Exit_ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.Exit_ToolStripMenuItem.Text = "退出(E)";
            this.Exit_ToolStripMenuItem.Click += new System.EventHandler(this.Exit_ToolStripMenuItem_Click);
            // 
            // 更多ToolStripMenuItem
            // 
            this.更多ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.About_ToolStripMenuItem});
            this.更多ToolStripMenuItem.Name = "更多ToolStripMenuItem";
            this.更多ToolStripMenuItem.Size = new System.Drawing.Size(64, 21);
            this.更多ToolStripMenuItem.Text = "更多(&M)";
            // 
            // About_ToolStripMenuItem
            // 
            this.About_ToolStripMenuItem.Name = "About_ToolStripMenuItem";
            this.About_ToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.About_ToolStripMenuItem.Text = "关于(A)";
            this.About_ToolStripMenuItem.Click += new System.EventHandler(this.About_ToolStripMenuItem_Click);
            // 
            // Time_label
            // 
            this.Time_label.AutoSize = true;
            this.Time_label.Font = new System.Drawing.Font("微软雅黑", 20F);
            this.Time_label.ForeColor = System.Drawing.Color.Orange;
            this.Time_label.Location = new System.Drawing.Point(81, 9);
            this.Time_label.Name = "Time_label";
            this.Time_label.Size = new System.Drawing.Size(63, 35);
            this.Time_label.TabIndex = 2;
            this.Time_label.Text = "300";
            // 
            // Time_pictureBox
            // 
            this.Time_pictureBox.BackgroundImage = global::SudokuGame.Properties.Resources.Timer;
            this.Time_pictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Time_pictureBox.Location = new System.Drawing.Point(21, 6);
            this.Time_pictureBox.Name = "Time_pictureBox";
            this.Time_pictureBox.Size = new System.Drawing.Size(42, 39);
            this.Time_pictureBox.TabIndex = 3;
            this.Time_pictureBox.TabStop = false;
            // 
            // Game_timer
            // 
            this.Game_timer.Interval = 1000;
            this.Game_timer.Tick += new System.EventHandler(this.Game_timer_Tick);
            // 
            // Top_panel
            // 
            this.Top_panel.Controls.Add(this.Time_pictureBox);
            this.Top_panel.Controls.Add(this.Time_label);
            this.Top_panel.Dock = System.Windows.Forms.DockStyle.Top;
            this.Top_panel.Location = new System.Drawing.Point(0, 25);
            this.Top_panel.Name = "Top_panel";
            this.Top_panel.Size = new System.Drawing.Size(304, 51);
            this.Top_panel.TabIndex = 4;
            // 
            // Main_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LemonChiffon;
            this.ClientSize = new System.Drawing.Size(304, 316);
            this.Controls.Add(this.Top_panel);
            this.Controls.Add(this.Menu_menuStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.Menu_menuStrip;
            this.MaximizeBox = false;
            this.Name = "Main_Form";
            this.Text = "数独游戏";
            this.Load += new System.EventHandler(this.Main_Form_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Main_Form_Paint);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Main_Form_KeyPress);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Main_Form_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Main_Form_MouseUp);
            this.Menu_menuStrip.ResumeLayout(false);
            this.Menu_menuStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Time_pictureBox)).EndInit();
            this.Top_panel.ResumeLayout(false);
            this.Top_panel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip Menu_menuStrip;
        private System.Windows.Forms.ToolStripMenuItem 游戏ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NewGame_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 更多ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem About_ToolStripMenuItem;
        private System.Windows.Forms.Label Time_label;
        private System.Windows.Forms.PictureBox Time_pictureBox;
        private System.Windows.Forms.Timer Game_timer;
        private System.Windows.Forms.Panel Top_panel;
        private System.Windows.Forms.ToolStripMenuItem Exit_ToolStripMenuItem;
    }
}
