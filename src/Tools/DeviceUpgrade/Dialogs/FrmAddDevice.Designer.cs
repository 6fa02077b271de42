namespace ZENNEVAN.CS.Tools.DeviceUpgrade.Dialogs
{
    partial class FrmAddDevice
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddDevice));
            this.tabControl_all = new System.Windows.Forms.TabControl();
            this.tabPage_single_add = new System.Windows.Forms.TabPage();
            this.button_single_add = new ZENNEVAN.CS.Tools.DeviceUpgrade.Components.StyleButton(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.ip_single = new ZENNEVAN.CS.Window.Controls.IPCtrl();
            this.tabPage_multi_add = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.ipCtrl_multi_submask = new ZENNEVAN.CS.Window.Controls.IPCtrl();
            this.button_multi_add = new ZENNEVAN.CS.Tools.DeviceUpgrade.Components.StyleButton(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ipCtrl_multi_end = new ZENNEVAN.CS.Window.Controls.IPCtrl();
            this.ipCtrl_multi_begin = new ZENNEVAN.CS.Window.Controls.IPCtrl();
            this.tabControl_all.SuspendLayout();
            this.tabPage_single_add.SuspendLayout();
            this.tabPage_multi_add.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl_all
            // 
            this.tabControl_all.Controls.Add(this.tabPage_single_add);
            this.tabControl_all.Controls.Add(this.tabPage_multi_add);
            resources.ApplyResources(this.tabControl_all, "tabControl_all");
            this.tabControl_all.Name = "tabControl_all";
            this.tabControl_all.SelectedIndex = 0;
            this.tabControl_all.SelectedIndexChanged += new System.EventHandler(this.tabControl_all_SelectedIndexChanged);
            // 
            // tabPage_single_add
            // 
            this.tabPage_single_add.Controls.Add(this.button_single_add);
            this.tabPage_single_add.Controls.Add(this.label1);
            this.tabPage_single_add.Controls.Add(this.ip_single);
            resources.ApplyResources(this.tabPage_single_add, "tabPage_single_add");
            this.tabPage_single_add.Name = "tabPage_single_add";
            this.tabPage_single_add.UseVisualStyleBackColor = true;
            // 
            // button_single_add
            // 
            this.button_single_add.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))));
            this.button_single_add.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
            this.button_single_add.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkOrange;
            resources.ApplyResources(this.button_single_add, "button_single_add");
            this.button_single_add.ForeColor = System.Drawing.Color.White;
            this.button_single_add.Name = "button_single_add";
            this.button_single_add.UseVisualStyleBackColor = false;
            this.button_single_add.Click += new System.EventHandler(this.button_single_add_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // ip_single
            // 
            this.ip_single.BackColor = System.Drawing.Color.White;
            this.ip_single.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ip_single.IPv4 = "";
            this.ip_single.IPv4Field1 = "";
            this.ip_single.IPv4Field2 = "";
            this.ip_single.IPv4Field3 = "";
            this.ip_single.IPv4Field4 = "";
            resources.ApplyResources(this.ip_single, "ip_single");
            this.ip_single.Name = "ip_single";
            // 
            // tabPage_multi_add
            // 
            this.tabPage_multi_add.Controls.Add(this.label4);
            this.tabPage_multi_add.Controls.Add(this.ipCtrl_multi_submask);
            this.tabPage_multi_add.Controls.Add(this.button_multi_add);
            this.tabPage_multi_add.Controls.Add(this.label3);
            this.tabPage_multi_add.Controls.Add(this.label2);
            this.tabPage_multi_add.Controls.Add(this.ipCtrl_multi_end);
            this.tabPage_multi_add.Controls.Add(this.ipCtrl_multi_begin);
            resources.ApplyResources(this.tabPage_multi_add, "tabPage_multi_add");
            this.tabPage_multi_add.Name = "tabPage_multi_add";
            this.tabPage_multi_add.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // ipCtrl_multi_submask
            // 
            this.ipCtrl_multi_submask.BackColor = System.Drawing.Color.White;
            this.ipCtrl_multi_submask.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ipCtrl_multi_submask.IPv4 = "255.255.255.0";
            this.ipCtrl_multi_submask.IPv4Field1 = "255";
            this.ipCtrl_multi_submask.IPv4Field2 = "255";
            this.ipCtrl_multi_submask.IPv4Field3 = "255";
            this.ipCtrl_multi_submask.IPv4Field4 = "0";
            resources.ApplyResources(this.ipCtrl_multi_submask, "ipCtrl_multi_submask");
            this.ipCtrl_multi_submask.Name = "ipCtrl_multi_submask";
            // 
            // button_multi_add
            // 
            this.button_multi_add.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))));
            this.button_multi_add.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
            this.button_multi_add.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkOrange;
            resources.ApplyResources(this.button_multi_add, "button_multi_add");
            this.button_multi_add.ForeColor = System.Drawing.Color.White;
            this.button_multi_add.Name = "button_multi_add";
            this.button_multi_add.UseVisualStyleBackColor = false;
            this.button_multi_add.Click += new System.EventHandler(this.button_multi_add_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // ipCtrl_multi_end
            // 
            this.ipCtrl_multi_end.BackColor = System.Drawing.Color.White;
            this.ipCtrl_multi_end.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ipCtrl_multi_end.IPv4 = "";
            this.ipCtrl_multi_end.IPv4Field1 = "";
            this.ipCtrl_multi_end.IPv4Field2 = "";
            this.ipCtrl_multi_end.IPv4Field3 = "";
            this.ipCtrl_multi_end.IPv4Field4 = "";
            resources.ApplyResources(this.ipCtrl_multi_end, "ipCtrl_multi_end");
            this.ipCtrl_multi_end.Name = "ipCtrl_multi_end";
            // 
            // ipCtrl_multi_begin
            // 
            this.ipCtrl_multi_begin.BackColor = System.Drawing.Color.White;
            this.ipCtrl_multi_begin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ipCtrl_multi_begin.IPv4 = "";
            this.ipCtrl_multi_begin.IPv4Field1 = "";
            this.ipCtrl_multi_begin.IPv4Field2 = "";
            this.ipCtrl_multi_begin.IPv4Field3 = "";
            this.ipCtrl_multi_begin.IPv4Field4 = "";
            resources.ApplyResources(this.ipCtrl_multi_begin, "ipCtrl_multi_begin");
            this.ipCtrl_multi_begin.Name = "ipCtrl_multi_begin";
            // 
            // FrmAddDevice
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl_all);
            this.Name = "FrmAddDevice";
            this.Controls.SetChildIndex(this.tabControl_all, 0);
            this.tabControl_all.ResumeLayout(false);
            this.tabPage_single_add.ResumeLayout(false);
            this.tabPage_single_add.PerformLayout();
            this.tabPage_multi_add.ResumeLayout(false);
            this.tabPage_multi_add.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl_all;
        private System.Windows.Forms.TabPage tabPage_single_add;
        private System.Windows.Forms.TabPage tabPage_multi_add;

        //单IP添加
        private ZENNEVAN.CS.Window.Controls.IPCtrl ip_single;
        private ZENNEVAN.CS.Tools.DeviceUpgrade.Components.StyleButton button_single_add;
        private System.Windows.Forms.Label label1;

        //多IP添加
        private ZENNEVAN.CS.Tools.DeviceUpgrade.Components.StyleButton button_multi_add;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private ZENNEVAN.CS.Window.Controls.IPCtrl ipCtrl_multi_end;
        private ZENNEVAN.CS.Window.Controls.IPCtrl ipCtrl_multi_begin;
        private System.Windows.Forms.Label label4;
        private ZENNEVAN.CS.Window.Controls.IPCtrl ipCtrl_multi_submask;
    }
}
