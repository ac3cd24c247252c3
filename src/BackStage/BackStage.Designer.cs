namespace VolumeHelper {
    partial class BackStage {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackStage));
            this.ICON = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.快捷助手ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查看电量信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.工作环境ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.私人空间ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.公共空间ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.肃静场合ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.启用快捷键ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.启用鼠标控制ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.静音ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer_releaseMM = new System.Windows.Forms.Timer(this.components);
            this.timer_powerwarning = new System.Windows.Forms.Timer(this.components);
            this.pictureBox_capslcok = new System.Windows.Forms.PictureBox();
            this.pictureBox_numlock = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_capslcok)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_numlock)).BeginInit();
            this.SuspendLayout();
            // 
            // ICON
            // 
            this.ICON.ContextMenuStrip = this.contextMenuStrip1;
            this.ICON.Icon = ((System.Drawing.Icon)(resources.GetObject("ICON.Icon")));
            this.ICON.Text = "音量快捷助手";
            this.ICON.Visible = true;
            this.ICON.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ICON_MouseClick);
            this.ICON.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ICON_MouseDoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.快捷助手ToolStripMenuItem,
            this.查看电量信息ToolStripMenuItem,
            this.工作环境ToolStripMenuItem,
            this.启用快捷键ToolStripMenuItem,
            this.启用鼠标控制ToolStripMenuItem,
            this.静音ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.退出ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(149, 164);
            // 
            // 快捷助手ToolStripMenuItem
            // 
            this.快捷助手ToolStripMenuItem.Name = "快捷助手ToolStripMenuItem";
            this.快捷助手ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.快捷助手ToolStripMenuItem.Text = "快捷助手";
            this.快捷助手ToolStripMenuItem.Click += new System.EventHandler(this.快捷助手ToolStripMenuItem_Click);
            // 
            // 查看电量信息ToolStripMenuItem
            // 
            this.查看电量信息ToolStripMenuItem.Name = "查看电量信息ToolStripMenuItem";
            this.查看电量信息ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.查看电量信息ToolStripMenuItem.Text = "查看电量信息";
            this.查看电量信息ToolStripMenuItem.Click += new System.EventHandler(this.显示电量信息ToolStripMenuItem_Click);
            // 
            // 工作环境ToolStripMenuItem
            // 
            this.工作环境ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.私人空间ToolStripMenuItem,
            this.公共空间ToolStripMenuItem,
            this.肃静场合ToolStripMenuItem});
            this.工作环境ToolStripMenuItem.Name = "工作环境ToolStripMenuItem";
            this.工作环境ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.工作环境ToolStripMenuItem.Text = "工作环境";
            // 
            // 私人空间ToolStripMenuItem
            // 
            this.私人空间ToolStripMenuItem.Name = "私人空间ToolStripMenuItem";
            this.私人空间ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.私人空间ToolStripMenuItem.Text = "私人空间";
            this.私人空间ToolStripMenuItem.Click += new System.EventHandler(this.私人空间ToolStripMenuItem_Click);
            // 
            // 公共空间ToolStripMenuItem
            // 
            this.公共空间ToolStripMenuItem.Name = "公共空间ToolStripMenuItem";
            this.公共空间ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.公共空间ToolStripMenuItem.Text = "公共空间";
            this.公共空间ToolStripMenuItem.Click += new System.EventHandler(this.公共空间ToolStripMenuItem_Click);
            // 
            // 肃静场合ToolStripMenuItem
            // 
            this.肃静场合ToolStripMenuItem.Name = "肃静场合ToolStripMenuItem";
            this.肃静场合ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.肃静场合ToolStripMenuItem.Text = "肃静场合";
            this.肃静场合ToolStripMenuItem.Click += new System.EventHandler(this.肃静场合ToolStripMenuItem_Click);
            // 
            // 启用快捷键ToolStripMenuItem
            // 
            this.启用快捷键ToolStripMenuItem.Checked = true;
            this.启用快捷键ToolStripMenuItem.CheckOnClick = true;
            this.启用快捷键ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.启用快捷键ToolStripMenuItem.Name = "启用快捷键ToolStripMenuItem";
            this.启用快捷键ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.启用快捷键ToolStripMenuItem.Text = "启用快捷键";
            this.启用快捷键ToolStripMenuItem.Click += new System.EventHandler(this.启用快捷键ToolStripMenuItem_Click);
            // 
            // 启用鼠标控制ToolStripMenuItem
            // 
            this.启用鼠标控制ToolStripMenuItem.Checked = true;
            this.启用鼠标控制ToolStripMenuItem.CheckOnClick = true;
            this.启用鼠标控制ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.启用鼠标控制ToolStripMenuItem.Name = "启用鼠标控制ToolStripMenuItem";
            this.启用鼠标控制ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.启用鼠标控制ToolStripMenuItem.Text = "启用鼠标控制";
            this.启用鼠标控制ToolStripMenuItem.Click += new System.EventHandler(this.启用鼠标控制ToolStripMenuItem_Click);
            // 
            // 静音ToolStripMenuItem
            // 
            this.静音ToolStripMenuItem.CheckOnClick = true;
            this.静音ToolStripMenuItem.Name = "静音ToolStripMenuItem";
            this.静音ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.静音ToolStripMenuItem.Text = "静音";
            this.静音ToolStripMenuItem.Click += new System.EventHandler(this.静音ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(145, 6);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // timer_releaseMM
            // 
            this.timer_releaseMM.Enabled = true;
            this.timer_releaseMM.Interval = 500;
            this.timer_releaseMM.Tick += new System.EventHandler(this.timer_releaseMM_Tick);
            // 
            // timer_powerwarning
            // 
            this.timer_powerwarning.Interval = 3000;
            this.timer_powerwarning.Tick += new System.EventHandler(this.timer_powerwarning_Tick);
            // 
            // pictureBox_capslcok
            // 
            this.pictureBox_capslcok.Image = global::VolumeHelper.Properties.Resources.CapsLock_0;
            this.pictureBox_capslcok.Location = new System.Drawing.Point(2, 2);
            this.pictureBox_capslcok.Name = "pictureBox_capslcok";
            this.pictureBox_capslcok.Size = new System.Drawing.Size(39, 50);
            this.pictureBox_capslcok.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox_capslcok.TabIndex = 1;
            this.pictureBox_capslcok.TabStop = false;
            this.pictureBox_capslcok.VisibleChanged += new System.EventHandler(this.pictureBox_capslcok_VisibleChanged);
            // 
            // pictureBox_numlock
            // 
            this.pictureBox_numlock.Image = global::VolumeHelper.Properties.Resources.NumLock_0;
            this.pictureBox_numlock.Location = new System.Drawing.Point(46, 2);
            this.pictureBox_numlock.Name = "pictureBox_numlock";
            this.pictureBox_numlock.Size = new System.Drawing.Size(39, 50);
            this.pictureBox_numlock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox_numlock.TabIndex = 1;
            this.pictureBox_numlock.TabStop = false;
            this.pictureBox_numlock.VisibleChanged += new System.EventHandler(this.pictureBox_numlock_VisibleChanged);
            // 
            // BackStage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.HotTrack;
            this.ClientSize = new System.Drawing.Size(88, 56);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox_numlock);
            this.Controls.Add(this.pictureBox_capslcok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "BackStage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "StartBackstage";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.SystemColors.HotTrack;
            this.Load += new System.EventHandler(this.Backstage_Load);
            this.Shown += new System.EventHandler(this.BackStage_Shown);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_capslcok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_numlock)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.NotifyIcon ICON;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 快捷助手ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
        private System.Windows.Forms.Timer timer_releaseMM;
        private System.Windows.Forms.ToolStripMenuItem 工作环境ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 私人空间ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 公共空间ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 肃静场合ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 启用快捷键ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 静音ToolStripMenuItem;
        private System.Windows.Forms.Timer timer_powerwarning;
        private System.Windows.Forms.ToolStripMenuItem 查看电量信息ToolStripMenuItem;
        private System.Windows.Forms.PictureBox pictureBox_capslcok;
        private System.Windows.Forms.PictureBox pictureBox_numlock;
        private System.Windows.Forms.ToolStripMenuItem 启用鼠标控制ToolStripMenuItem;
    }
}
