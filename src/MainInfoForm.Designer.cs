namespace VolumeHelper {
    partial class MainInfoForm {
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
            this.progressBar_level = new System.Windows.Forms.ProgressBar();
            this.timer_disapear = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label_info
            // 
            this.label_info.Font = new System.Drawing.Font("Microsoft YaHei", 12F);
            this.label_info.Location = new System.Drawing.Point(8, 6);
            this.label_info.Name = "label_info";
            this.label_info.Size = new System.Drawing.Size(244, 46);
            // 
            // progressBar_level
            // 
            this.progressBar_level.Location = new System.Drawing.Point(8, 56);
            this.progressBar_level.Name = "progressBar_level";
            this.progressBar_level.Size = new System.Drawing.Size(244, 10);
            // 
            // timer_disapear
            // 
            this.timer_disapear.Tick += new System.EventHandler(this.timer_disapear_Tick);
            // 
            // MainInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 74);
            this.Controls.Add(this.progressBar_level);
            this.Controls.Add(this.label_info);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MainInfoForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "MainInfoForm";
            this.TopMost = true;
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.Label label_info;
        private System.Windows.Forms.ProgressBar progressBar_level;
        private System.Windows.Forms.Timer timer_disapear;
    }
}
