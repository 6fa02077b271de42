namespace ZENNEVAN.CS.Tools.DeviceUpgrade.Windows
{
    partial class ALWindow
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ALWindow));
            this.panel_common = new System.Windows.Forms.Panel();
            this.label_file = new System.Windows.Forms.Label();
            this.textBox_file = new System.Windows.Forms.TextBox();
            this.button_browse = new ZENNEVAN.CS.Tools.DeviceUpgrade.Components.StyleButton(this.components);
            this.label_user = new System.Windows.Forms.Label();
            this.textBox_user = new System.Windows.Forms.TextBox();
            this.label_pswd = new System.Windows.Forms.Label();
            this.textBox_pswd = new System.Windows.Forms.TextBox();
            this.label_port = new System.Windows.Forms.Label();
            this.textBox_port = new System.Windows.Forms.TextBox();
            this.panel_buttons = new System.Windows.Forms.Panel();
            this.button_search = new ZENNEVAN.CS.Tools.DeviceUpgrade.Components.StyleButton(this.components);
            this.button_add = new ZENNEVAN.CS.Tools.DeviceUpgrade.Components.StyleButton(this.components);
            this.button_clear = new ZENNEVAN.CS.Tools.DeviceUpgrade.Components.StyleButton(this.components);
            this.button_start_all = new ZENNEVAN.CS.Tools.DeviceUpgrade.Components.StyleButton(this.components);
            this.button_stop_all = new ZENNEVAN.CS.Tools.DeviceUpgrade.Components.StyleButton(this.components);
            this.button_telnet_on = new ZENNEVAN.CS.Tools.DeviceUpgrade.Components.StyleButton(this.components);
            this.button_telnet_off = new ZENNEVAN.CS.Tools.DeviceUpgrade.Components.StyleButton(this.components);
            this.listView_devices = new System.Windows.Forms.ListView();
            this.columnHeader_index = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_activated = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_ipv4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_type = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_desc = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_mac = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_sn = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_softver = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_port = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_http_port = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_progress = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_result = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_result_desc = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip_device = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_activate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_upgrade = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_stop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ping = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_web = new System.Windows.Forms.ToolStripMenuItem();
            this.panel_common.SuspendLayout();
            this.panel_buttons.SuspendLayout();
            this.contextMenuStrip_device.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_common
            // 
            resources.ApplyResources(this.panel_common, "panel_common");
            this.panel_common.Controls.Add(this.label_file);
            this.panel_common.Controls.Add(this.textBox_file);
            this.panel_common.Controls.Add(this.button_browse);
            this.panel_common.Controls.Add(this.label_user);
            this.panel_common.Controls.Add(this.textBox_user);
            this.panel_common.Controls.Add(this.label_pswd);
            this.panel_common.Controls.Add(this.textBox_pswd);
            this.panel_common.Controls.Add(this.label_port);
            this.panel_common.Controls.Add(this.textBox_port);
            this.panel_common.Name = "panel_common";
            resources.ApplyResources(this.label_file, "label_file");
            this.label_file.Name = "label_file";
            resources.ApplyResources(this.textBox_file, "textBox_file");
            this.textBox_file.Name = "textBox_file";
            resources.ApplyResources(this.button_browse, "button_browse");
            this.button_browse.Name = "button_browse";
            this.button_browse.UseVisualStyleBackColor = false;
            this.button_browse.Click += new System.EventHandler(this.event_browse_Click);
            resources.ApplyResources(this.label_user, "label_user");
            this.label_user.Name = "label_user";
            resources.ApplyResources(this.textBox_user, "textBox_user");
            this.textBox_user.Name = "textBox_user";
            resources.ApplyResources(this.label_pswd, "label_pswd");
            this.label_pswd.Name = "label_pswd";
            resources.ApplyResources(this.textBox_pswd, "textBox_pswd");
            this.textBox_pswd.Name = "textBox_pswd";
            this.textBox_pswd.PasswordChar = '*';
            resources.ApplyResources(this.label_port, "label_port");
            this.label_port.Name = "label_port";
            resources.ApplyResources(this.textBox_port, "textBox_port");
            this.textBox_port.Name = "textBox_port";
            // 
            // panel_buttons
            // 
            resources.ApplyResources(this.panel_buttons, "panel_buttons");
            this.panel_buttons.Controls.Add(this.button_search);
            this.panel_buttons.Controls.Add(this.button_add);
            this.panel_buttons.Controls.Add(this.button_clear);
            this.panel_buttons.Controls.Add(this.button_start_all);
            this.panel_buttons.Controls.Add(this.button_stop_all);
            this.panel_buttons.Controls.Add(this.button_telnet_on);
            this.panel_buttons.Controls.Add(this.button_telnet_off);
            this.panel_buttons.Name = "panel_buttons";
            resources.ApplyResources(this.button_search, "button_search");
            this.button_search.Name = "button_search";
            this.button_search.UseVisualStyleBackColor = false;
            this.button_search.Click += new System.EventHandler(this.event_search_Click);
            resources.ApplyResources(this.button_add, "button_add");
            this.button_add.Name = "button_add";
            this.button_add.UseVisualStyleBackColor = false;
            this.button_add.Click += new System.EventHandler(this.event_add_Click);
            resources.ApplyResources(this.button_clear, "button_clear");
            this.button_clear.Name = "button_clear";
            this.button_clear.UseVisualStyleBackColor = false;
            this.button_clear.Click += new System.EventHandler(this.event_clear_Click);
            resources.ApplyResources(this.button_start_all, "button_start_all");
            this.button_start_all.Name = "button_start_all";
            this.button_start_all.UseVisualStyleBackColor = false;
            this.button_start_all.Click += new System.EventHandler(this.event_start_all_Click);
            resources.ApplyResources(this.button_stop_all, "button_stop_all");
            this.button_stop_all.Name = "button_stop_all";
            this.button_stop_all.UseVisualStyleBackColor = false;
            this.button_stop_all.Click += new System.EventHandler(this.event_stop_all_Click);
            resources.ApplyResources(this.button_telnet_on, "button_telnet_on");
            this.button_telnet_on.Name = "button_telnet_on";
            this.button_telnet_on.UseVisualStyleBackColor = false;
            this.button_telnet_on.Click += new System.EventHandler(this.event_telnet_on_Click);
            resources.ApplyResources(this.button_telnet_off, "button_telnet_off");
            this.button_telnet_off.Name = "button_telnet_off";
            this.button_telnet_off.UseVisualStyleBackColor = false;
            this.button_telnet_off.Click += new System.EventHandler(this.event_telnet_off_Click);
            // 
            // listView_devices
            // 
            this.listView_devices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_index,
            this.columnHeader_activated,
            this.columnHeader_ipv4,
            this.columnHeader_type,
            this.columnHeader_desc,
            this.columnHeader_mac,
            this.columnHeader_sn,
            this.columnHeader_softver,
            this.columnHeader_port,
            this.columnHeader_http_port,
            this.columnHeader_progress,
            this.columnHeader_result,
            this.columnHeader_result_desc});
            this.listView_devices.ContextMenuStrip = this.contextMenuStrip_device;
            resources.ApplyResources(this.listView_devices, "listView_devices");
            this.listView_devices.FullRowSelect = true;
            this.listView_devices.GridLines = true;
            this.listView_devices.HideSelection = false;
            this.listView_devices.Name = "listView_devices";
            this.listView_devices.UseCompatibleStateImageBehavior = false;
            this.listView_devices.View = System.Windows.Forms.View.Details;
            this.listView_devices.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.event_listView_ColumnClick);
            resources.ApplyResources(this.columnHeader_index, "columnHeader_index");
            resources.ApplyResources(this.columnHeader_activated, "columnHeader_activated");
            resources.ApplyResources(this.columnHeader_ipv4, "columnHeader_ipv4");
            resources.ApplyResources(this.columnHeader_type, "columnHeader_type");
            resources.ApplyResources(this.columnHeader_desc, "columnHeader_desc");
            resources.ApplyResources(this.columnHeader_mac, "columnHeader_mac");
            resources.ApplyResources(this.columnHeader_sn, "columnHeader_sn");
            resources.ApplyResources(this.columnHeader_softver, "columnHeader_softver");
            resources.ApplyResources(this.columnHeader_port, "columnHeader_port");
            resources.ApplyResources(this.columnHeader_http_port, "columnHeader_http_port");
            resources.ApplyResources(this.columnHeader_progress, "columnHeader_progress");
            resources.ApplyResources(this.columnHeader_result, "columnHeader_result");
            resources.ApplyResources(this.columnHeader_result_desc, "columnHeader_result_desc");
            // 
            // contextMenuStrip_device
            // 
            this.contextMenuStrip_device.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_activate,
            this.toolStripMenuItem_upgrade,
            this.toolStripMenuItem_stop,
            this.toolStripMenuItem_ping,
            this.toolStripMenuItem_web});
            this.contextMenuStrip_device.Name = "contextMenuStrip_device";
            resources.ApplyResources(this.contextMenuStrip_device, "contextMenuStrip_device");
            resources.ApplyResources(this.toolStripMenuItem_activate, "toolStripMenuItem_activate");
            this.toolStripMenuItem_activate.Click += new System.EventHandler(this.event_menu_Click);
            resources.ApplyResources(this.toolStripMenuItem_upgrade, "toolStripMenuItem_upgrade");
            this.toolStripMenuItem_upgrade.Click += new System.EventHandler(this.event_menu_Click);
            resources.ApplyResources(this.toolStripMenuItem_stop, "toolStripMenuItem_stop");
            this.toolStripMenuItem_stop.Click += new System.EventHandler(this.event_menu_Click);
            resources.ApplyResources(this.toolStripMenuItem_ping, "toolStripMenuItem_ping");
            this.toolStripMenuItem_ping.Click += new System.EventHandler(this.event_menu_Click);
            resources.ApplyResources(this.toolStripMenuItem_web, "toolStripMenuItem_web");
            this.toolStripMenuItem_web.Click += new System.EventHandler(this.event_menu_Click);
            // 
            // ALWindow
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.listView_devices);
            this.Controls.Add(this.panel_buttons);
            this.Controls.Add(this.panel_common);
            this.Name = "ALWindow";
            this.panel_common.ResumeLayout(false);
            this.panel_common.PerformLayout();
            this.panel_buttons.ResumeLayout(false);
            this.contextMenuStrip_device.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel_common;
        private System.Windows.Forms.Label label_file;
        private System.Windows.Forms.TextBox textBox_file;
        private ZENNEVAN.CS.Tools.DeviceUpgrade.Components.StyleButton button_browse;
        private System.Windows.Forms.Label label_user;
        private System.Windows.Forms.TextBox textBox_user;
        private System.Windows.Forms.Label label_pswd;
        private System.Windows.Forms.TextBox textBox_pswd;
        private System.Windows.Forms.Label label_port;
        private System.Windows.Forms.TextBox textBox_port;
        private System.Windows.Forms.Panel panel_buttons;
        private ZENNEVAN.CS.Tools.DeviceUpgrade.Components.StyleButton button_search;
        private ZENNEVAN.CS.Tools.DeviceUpgrade.Components.StyleButton button_add;
        private ZENNEVAN.CS.Tools.DeviceUpgrade.Components.StyleButton button_clear;
        private ZENNEVAN.CS.Tools.DeviceUpgrade.Components.StyleButton button_start_all;
        private ZENNEVAN.CS.Tools.DeviceUpgrade.Components.StyleButton button_stop_all;
        private ZENNEVAN.CS.Tools.DeviceUpgrade.Components.StyleButton button_telnet_on;
        private ZENNEVAN.CS.Tools.DeviceUpgrade.Components.StyleButton button_telnet_off;
        private System.Windows.Forms.ListView listView_devices;
        private System.Windows.Forms.ColumnHeader columnHeader_index;
        private System.Windows.Forms.ColumnHeader columnHeader_activated;
        private System.Windows.Forms.ColumnHeader columnHeader_ipv4;
        private System.Windows.Forms.ColumnHeader columnHeader_type;
        private System.Windows.Forms.ColumnHeader columnHeader_desc;
        private System.Windows.Forms.ColumnHeader columnHeader_mac;
        private System.Windows.Forms.ColumnHeader columnHeader_sn;
        private System.Windows.Forms.ColumnHeader columnHeader_softver;
        private System.Windows.Forms.ColumnHeader columnHeader_port;
        private System.Windows.Forms.ColumnHeader columnHeader_http_port;
        private System.Windows.Forms.ColumnHeader columnHeader_progress;
        private System.Windows.Forms.ColumnHeader columnHeader_result;
        private System.Windows.Forms.ColumnHeader columnHeader_result_desc;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_device;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_activate;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_upgrade;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_stop;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ping;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_web;
    }
}
