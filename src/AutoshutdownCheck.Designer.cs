namespace VolumeHelper {
    partial class AutoshutdownCheck {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.label_info = new System.Windows.Forms.Label();
            this.button_now = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.timer_countdown = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label_info
            // 
            this.label_info.Location = new System.Drawing.Point(12, 12);
            this.label_info.Name = "label_info";
            this.label_info.Size = new System.Drawing.Size(260, 40);
            // 
            // button_now
            // 
            this.button_now.Location = new System.Drawing.Point(116, 60);
            this.button_now.Name = "button_now";
            this.button_now.Size = new System.Drawing.Size(75, 23);
            this.button_now.Text = "立即关机";
            this.button_now.Click += new System.EventHandler(this.button_now_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.Location = new System.Drawing.Point(197, 60);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(75, 23);
            this.button_cancel.Text = "取消";
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // timer_countdown
            // 
            this.timer_countdown.Enabled = true;
            this.timer_countdown.Interval = 1000;
            this.timer_countdown.Tick += new System.EventHandler(this.timer_countdown_Tick);
            // 
            // AutoshutdownCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 95);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_now);
            this.Controls.Add(this.label_info);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AutoshutdownCheck";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "自动关机";
            this.TopMost = true;
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.Label label_info;
        private System.Windows.Forms.Button button_now;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Timer timer_countdown;
    }
}
