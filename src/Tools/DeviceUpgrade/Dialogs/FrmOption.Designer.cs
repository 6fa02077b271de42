namespace ZENNEVAN.CS.Tools.DeviceUpgrade.Dialogs
{
    partial class FrmOption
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOption));
            this.label1 = new System.Windows.Forms.Label();
            this.label_ver = new System.Windows.Forms.Label();
            this.label_update_time = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label_ver
            // 
            resources.ApplyResources(this.label_ver, "label_ver");
            this.label_ver.Name = "label_ver";
            // 
            // label_update_time
            // 
            resources.ApplyResources(this.label_update_time, "label_update_time");
            this.label_update_time.Name = "label_update_time";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = global::ZENNEVAN.CS.Tools.DeviceUpgrade.Properties.Resources.Title;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // FrmOption
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label_update_time);
            this.Controls.Add(this.label_ver);
            this.Controls.Add(this.label1);
            this.Name = "FrmOption";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label_ver, 0);
            this.Controls.SetChildIndex(this.label_update_time, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_ver;
        private System.Windows.Forms.Label label_update_time;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
