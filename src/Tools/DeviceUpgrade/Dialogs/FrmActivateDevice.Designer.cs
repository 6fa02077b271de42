namespace ZENNEVAN.CS.Tools.DeviceUpgrade.Dialogs
{
    partial class FrmActivateDevice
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmActivateDevice));
            this.button_activate = new ZENNEVAN.CS.Tools.DeviceUpgrade.Components.StyleButton(this.components);
            this.label_mac = new System.Windows.Forms.Label();
            this.textBox_mac = new System.Windows.Forms.TextBox();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.checkBox_pswd = new System.Windows.Forms.CheckBox();
            this.textBox_pswd = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_user = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_device_sn = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_device_type = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.styleButton_cancel = new ZENNEVAN.CS.Tools.DeviceUpgrade.Components.StyleButton(this.components);
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_activate
            // 
            this.button_activate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))));
            this.button_activate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
            this.button_activate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkOrange;
            resources.ApplyResources(this.button_activate, "button_activate");
            this.button_activate.ForeColor = System.Drawing.Color.White;
            this.button_activate.Name = "button_activate";
            this.button_activate.UseVisualStyleBackColor = false;
            this.button_activate.Click += new System.EventHandler(this.button_activate_Click);
            // 
            // label_mac
            // 
            resources.ApplyResources(this.label_mac, "label_mac");
            this.label_mac.Name = "label_mac";
            // 
            // textBox_mac
            // 
            resources.ApplyResources(this.textBox_mac, "textBox_mac");
            this.textBox_mac.Name = "textBox_mac";
            this.textBox_mac.ReadOnly = true;
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.label5);
            this.groupBox.Controls.Add(this.checkBox_pswd);
            this.groupBox.Controls.Add(this.textBox_pswd);
            this.groupBox.Controls.Add(this.label4);
            this.groupBox.Controls.Add(this.textBox_user);
            this.groupBox.Controls.Add(this.label1);
            this.groupBox.Controls.Add(this.textBox_device_sn);
            this.groupBox.Controls.Add(this.label3);
            this.groupBox.Controls.Add(this.textBox_device_type);
            this.groupBox.Controls.Add(this.label2);
            this.groupBox.Controls.Add(this.textBox_mac);
            this.groupBox.Controls.Add(this.label_mac);
            resources.ApplyResources(this.groupBox, "groupBox");
            this.groupBox.Name = "groupBox";
            this.groupBox.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Blue;
            this.label5.Name = "label5";
            // 
            // checkBox_pswd
            // 
            resources.ApplyResources(this.checkBox_pswd, "checkBox_pswd");
            this.checkBox_pswd.Name = "checkBox_pswd";
            this.checkBox_pswd.UseVisualStyleBackColor = true;
            this.checkBox_pswd.CheckedChanged += new System.EventHandler(this.checkBox_pswd_CheckedChanged);
            // 
            // textBox_pswd
            // 
            resources.ApplyResources(this.textBox_pswd, "textBox_pswd");
            this.textBox_pswd.Name = "textBox_pswd";
            this.textBox_pswd.TextChanged += new System.EventHandler(this.textBox_pswd_TextChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // textBox_user
            // 
            resources.ApplyResources(this.textBox_user, "textBox_user");
            this.textBox_user.Name = "textBox_user";
            this.textBox_user.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBox_device_sn
            // 
            resources.ApplyResources(this.textBox_device_sn, "textBox_device_sn");
            this.textBox_device_sn.Name = "textBox_device_sn";
            this.textBox_device_sn.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // textBox_device_type
            // 
            resources.ApplyResources(this.textBox_device_type, "textBox_device_type");
            this.textBox_device_type.Name = "textBox_device_type";
            this.textBox_device_type.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // styleButton_cancel
            // 
            this.styleButton_cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))));
            this.styleButton_cancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
            this.styleButton_cancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkOrange;
            resources.ApplyResources(this.styleButton_cancel, "styleButton_cancel");
            this.styleButton_cancel.ForeColor = System.Drawing.Color.White;
            this.styleButton_cancel.Name = "styleButton_cancel";
            this.styleButton_cancel.UseVisualStyleBackColor = false;
            this.styleButton_cancel.Click += new System.EventHandler(this.styleButton_cancel_Click);
            // 
            // FrmActivateDevice
            // 
            this.AcceptButton = this.button_activate;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.styleButton_cancel);
            this.Controls.Add(this.groupBox);
            this.Controls.Add(this.button_activate);
            this.Name = "FrmActivateDevice";
            this.Controls.SetChildIndex(this.button_activate, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.styleButton_cancel, 0);
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ZENNEVAN.CS.Tools.DeviceUpgrade.Components.StyleButton button_activate;
        private System.Windows.Forms.Label label_mac;
        private System.Windows.Forms.TextBox textBox_mac;
        private System.Windows.Forms.GroupBox groupBox;
        private ZENNEVAN.CS.Tools.DeviceUpgrade.Components.StyleButton styleButton_cancel;
        private System.Windows.Forms.TextBox textBox_device_sn;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox_device_type;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBox_pswd;
        private System.Windows.Forms.TextBox textBox_pswd;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_user;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
    }
}
