/*
 * A Windows Forms window, also reachable from a tray icon, launches system tools as separate
 * processes: shutdown.exe for power actions, net.exe for local accounts, taskkill.exe for ending
 * processes, and other executables for programs, web pages and utilities. InitializeComponent
 * builds the tabs, buttons and tray menu and wires each Click to a handler below. The handlers
 * that start a process return without waiting for it to finish. Text box values are parsed or
 * passed through QuoteArgument into command lines. main_Load reads the NT version into NTVersion,
 * which the task manager menu item consults later.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;

namespace sysadmintools
{
	public class main : System.Windows.Forms.Form
	{
	    /// <summary>
	    /// Required designer variable.
	    /// </summary>
	    private System.ComponentModel.IContainer components = null;
	    private NotifyIcon notifyIcon1;
	    private TabControl tabControl1;
	    private TabPage powercfg;
	    private TabPage usrmgr;
	    private TabPage procmgr;
	    private TabPage about;
	    private ContextMenuStrip contextMenuStrip1;
	    private ToolStripMenuItem 显示主窗口SToolStripMenuItem;
	    private ToolStripMenuItem 任务管理器TToolStripMenuItem;
	    private ToolStripMenuItem directX诊断工具DToolStripMenuItem;
	    private ToolStripMenuItem 命令行提示符CToolStripMenuItem;
	    private ToolStripMenuItem 电源操作PToolStripMenuItem;
	    private ToolStripMenuItem 快速关机SToolStripMenuItem;
	    private ToolStripMenuItem 快速重启RToolStripMenuItem;
	    private ToolStripMenuItem 注销系统LToolStripMenuItem;
	    private ToolStripMenuItem 快速锁定OToolStripMenuItem;
	    private ToolStripMenuItem 退出XToolStripMenuItem;
	    private Button minbutton;
	    private GroupBox othergroup;
	    private Button lockpc;
	    private Button cancelbutton;
	    private Button logout;
	    private GroupBox resetgroup;
	    private Label label2;
	    private Button quickreboot;
	    private Button rebootok;
	    private TextBox reboottimer;
	    private GroupBox poweroffgroup;
	    private Label label1;
	    private Button quickhalt;
	    private Button haltok;
	    private TextBox halttimer;
	    private Label warning;
	    private Button chpwd;
	    private Button dropuser;
	    private Button newuser;
	    private Label result;
	    private Label label6;
	    private Label label4;
	    private TextBox newcode;
	    private Label label3;
	    private TextBox username;
	    private GroupBox urlgroup;
	    private GroupBox opengroup;
	    private GroupBox closegroup;
	    private Label label8;
	    private TextBox urlname;
	    private Button urlok;
	    private Label label7;
	    private Label label5;
	    private TextBox procext;
	    private TextBox progname;
	    private Button openprog;
	    private Button viewprog;
	    private Button treeend;
	    private Button fullend;
	    private TextBox procname;
	    private OpenFileDialog openFileDialog1;
	    private Label cautiondata;
	    private Label versiondata;
	    private PictureBox pictureBox1;
	    private PictureBox pictureBox2;
	    private Label copyright;
	    private ToolStripMenuItem 注册表编辑器BToolStripMenuItem;
	    private ToolStripMenuItem 系统配置实用程序MToolStripMenuItem; 
	
	    /// <summary>
	    /// Holds the Windows NT version read from the registry at Load, for example 6.1. It is 0
	    /// until then.
	    /// </summary>
	    public double NTVersion  = 0;
	    
	    /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container owns the tray icon's menu. The tray icon is disposed on
			// its own as well, which removes it from the notification area even where
			// NotifyIcon(IContainer) does not add the icon to the container (Mono).
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				notifyIcon1.Dispose();
			}
			base.Dispose( disposing );
		}
	
	    /// <summary>
	    /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(main));
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.显示主窗口SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.任务管理器TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.注册表编辑器BToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.系统配置实用程序MToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.directX诊断工具DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.命令行提示符CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.电源操作PToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.快速关机SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.快速重启RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.注销系统LToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.快速锁定OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.powercfg = new System.Windows.Forms.TabPage();
            this.othergroup = new System.Windows.Forms.GroupBox();
            this.lockpc = new System.Windows.Forms.Button();
            this.cancelbutton = new System.Windows.Forms.Button();
            this.logout = new System.Windows.Forms.Button();
            this.resetgroup = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.quickreboot = new System.Windows.Forms.Button();
            this.rebootok = new System.Windows.Forms.Button();
            this.reboottimer = new System.Windows.Forms.TextBox();
            this.poweroffgroup = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.quickhalt = new System.Windows.Forms.Button();
            this.haltok = new System.Windows.Forms.Button();
            this.halttimer = new System.Windows.Forms.TextBox();
            this.usrmgr = new System.Windows.Forms.TabPage();
            this.warning = new System.Windows.Forms.Label();
            this.chpwd = new System.Windows.Forms.Button();
            this.dropuser = new System.Windows.Forms.Button();
            this.newuser = new System.Windows.Forms.Button();
            this.result = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.newcode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.username = new System.Windows.Forms.TextBox();
            this.procmgr = new System.Windows.Forms.TabPage();
            this.urlgroup = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.urlname = new System.Windows.Forms.TextBox();
            this.urlok = new System.Windows.Forms.Button();
            this.opengroup = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.procext = new System.Windows.Forms.TextBox();
            this.progname = new System.Windows.Forms.TextBox();
            this.openprog = new System.Windows.Forms.Button();
            this.viewprog = new System.Windows.Forms.Button();
            this.closegroup = new System.Windows.Forms.GroupBox();
            this.treeend = new System.Windows.Forms.Button();
            this.fullend = new System.Windows.Forms.Button();
            this.procname = new System.Windows.Forms.TextBox();
            this.about = new System.Windows.Forms.TabPage();
            this.copyright = new System.Windows.Forms.Label();
            this.cautiondata = new System.Windows.Forms.Label();
            this.versiondata = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.minbutton = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.contextMenuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.powercfg.SuspendLayout();
            this.othergroup.SuspendLayout();
            this.resetgroup.SuspendLayout();
            this.poweroffgroup.SuspendLayout();
            this.usrmgr.SuspendLayout();
            this.procmgr.SuspendLayout();
            this.urlgroup.SuspendLayout();
            this.opengroup.SuspendLayout();
            this.closegroup.SuspendLayout();
            this.about.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "Windows 管理工具";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.显示主窗口SToolStripMenuItem,
            this.任务管理器TToolStripMenuItem,
            this.注册表编辑器BToolStripMenuItem,
            this.系统配置实用程序MToolStripMenuItem,
            this.directX诊断工具DToolStripMenuItem,
            this.命令行提示符CToolStripMenuItem,
            this.电源操作PToolStripMenuItem,
            this.退出XToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(185, 180);
            // 
            // 显示主窗口SToolStripMenuItem
            // 
            this.显示主窗口SToolStripMenuItem.Name = "显示主窗口SToolStripMenuItem";
            this.显示主窗口SToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.显示主窗口SToolStripMenuItem.Text = "显示主窗口(&S)";
            this.显示主窗口SToolStripMenuItem.Click += new System.EventHandler(this.显示主窗口SToolStripMenuItem_Click);
            // 
            // 任务管理器TToolStripMenuItem
            // 
            this.任务管理器TToolStripMenuItem.Name = "任务管理器TToolStripMenuItem";
            this.任务管理器TToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.任务管理器TToolStripMenuItem.Text = "任务管理器(&T)";
            this.任务管理器TToolStripMenuItem.Click += new System.EventHandler(this.任务管理器TToolStripMenuItem_Click);
            //
            //注册表编辑器BToolStripMenuItem
            //
            this.注册表编辑器BToolStripMenuItem.Name = "注册表编辑器BToolStripMenuItem";
            this.注册表编辑器BToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.注册表编辑器BToolStripMenuItem.Text = "注册表编辑器(&R)";
            this.注册表编辑器BToolStripMenuItem.Click += new System.EventHandler(this.注册表编辑器BToolStripMenuItem_Click);
            // 
            //系统配置实用程序MToolStripMenuItem
            // 
            this.系统配置实用程序MToolStripMenuItem.Name = "系统配置实用程序MToolStripMenuItem";
            this.系统配置实用程序MToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.系统配置实用程序MToolStripMenuItem.Text = "系统配置实用程序(&M)";
            this.系统配置实用程序MToolStripMenuItem.Click += new System.EventHandler(this.系统配置实用程序MToolStripMenuItem_Click);
            // 
            // directX诊断工具DToolStripMenuItem
            // 
            this.directX诊断工具DToolStripMenuItem.Name = "directX诊断工具DToolStripMenuItem";
            this.directX诊断工具DToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.directX诊断工具DToolStripMenuItem.Text = "DirectX诊断工具(&D)";
            this.directX诊断工具DToolStripMenuItem.Click += new System.EventHandler(this.directX诊断工具DToolStripMenuItem_Click);
            // 
            // 命令行提示符CToolStripMenuItem
            // 
            this.命令行提示符CToolStripMenuItem.Name = "命令行提示符CToolStripMenuItem";
            this.命令行提示符CToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.命令行提示符CToolStripMenuItem.Text = "命令行提示符(&C)";
            this.命令行提示符CToolStripMenuItem.Click += new System.EventHandler(this.命令行提示符CToolStripMenuItem_Click);
            // 
            // 电源操作PToolStripMenuItem
            // 
            this.电源操作PToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.快速关机SToolStripMenuItem,
            this.快速重启RToolStripMenuItem,
            this.注销系统LToolStripMenuItem,
            this.快速锁定OToolStripMenuItem});
            this.电源操作PToolStripMenuItem.Name = "电源操作PToolStripMenuItem";
            this.电源操作PToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.电源操作PToolStripMenuItem.Text = "电源操作(&P)";
            // 
            // 快速关机SToolStripMenuItem
            // 
            this.快速关机SToolStripMenuItem.Name = "快速关机SToolStripMenuItem";
            this.快速关机SToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.快速关机SToolStripMenuItem.Text = "快速关机(&S)";
            this.快速关机SToolStripMenuItem.Click += new System.EventHandler(this.快速关机SToolStripMenuItem_Click);
            // 
            // 快速重启RToolStripMenuItem
            // 
            this.快速重启RToolStripMenuItem.Name = "快速重启RToolStripMenuItem";
            this.快速重启RToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.快速重启RToolStripMenuItem.Text = "快速重启(&R)";
            this.快速重启RToolStripMenuItem.Click += new System.EventHandler(this.快速重启RToolStripMenuItem_Click);
            // 
            // 注销系统LToolStripMenuItem
            // 
            this.注销系统LToolStripMenuItem.Name = "注销系统LToolStripMenuItem";
            this.注销系统LToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.注销系统LToolStripMenuItem.Text = "注销系统(&L)";
            this.注销系统LToolStripMenuItem.Click += new System.EventHandler(this.注销系统LToolStripMenuItem_Click);
            // 
            // 快速锁定OToolStripMenuItem
            // 
            this.快速锁定OToolStripMenuItem.Name = "快速锁定OToolStripMenuItem";
            this.快速锁定OToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.快速锁定OToolStripMenuItem.Text = "快速锁定(&O)";
            this.快速锁定OToolStripMenuItem.Click += new System.EventHandler(this.快速锁定OToolStripMenuItem_Click);
            // 
            // 退出XToolStripMenuItem
            // 
            this.退出XToolStripMenuItem.Name = "退出XToolStripMenuItem";
            this.退出XToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.退出XToolStripMenuItem.Text = "退出(&X)";
            this.退出XToolStripMenuItem.Click += new System.EventHandler(this.退出XToolStripMenuItem_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.powercfg);
            this.tabControl1.Controls.Add(this.usrmgr);
            this.tabControl1.Controls.Add(this.procmgr);
            this.tabControl1.Controls.Add(this.about);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(355, 345);
            this.tabControl1.TabIndex = 0;
            // 
            // powercfg
            // 
            this.powercfg.Controls.Add(this.othergroup);
            this.powercfg.Controls.Add(this.resetgroup);
            this.powercfg.Controls.Add(this.poweroffgroup);
            this.powercfg.Location = new System.Drawing.Point(4, 22);
            this.powercfg.Name = "powercfg";
            this.powercfg.Size = new System.Drawing.Size(347, 319);
            this.powercfg.TabIndex = 0;
            this.powercfg.Text = "电源管理";
            this.powercfg.UseVisualStyleBackColor = true;
            // 
            // othergroup
            // 
            this.othergroup.Controls.Add(this.lockpc);
            this.othergroup.Controls.Add(this.cancelbutton);
            this.othergroup.Controls.Add(this.logout);
            this.othergroup.Location = new System.Drawing.Point(26, 169);
            this.othergroup.Name = "othergroup";
            this.othergroup.Size = new System.Drawing.Size(283, 106);
            this.othergroup.TabIndex = 2;
            this.othergroup.TabStop = false;
            this.othergroup.Text = "其他";
            // 
            // lockpc
            // 
            this.lockpc.Location = new System.Drawing.Point(109, 20);
            this.lockpc.Name = "lockpc";
            this.lockpc.Size = new System.Drawing.Size(82, 33);
            this.lockpc.TabIndex = 1;
            this.lockpc.Text = "锁定设备(&P)";
            this.lockpc.UseVisualStyleBackColor = true;
            this.lockpc.Click += new System.EventHandler(this.lockpc_Click);
            // 
            // cancelbutton
            // 
            this.cancelbutton.Location = new System.Drawing.Point(195, 20);
            this.cancelbutton.Name = "cancelbutton";
            this.cancelbutton.Size = new System.Drawing.Size(82, 33);
            this.cancelbutton.TabIndex = 1;
            this.cancelbutton.Text = "取消操作(&C)";
            this.cancelbutton.UseVisualStyleBackColor = true;
            this.cancelbutton.Click += new System.EventHandler(this.cancelbutton_Click);
            // 
            // logout
            // 
            this.logout.Location = new System.Drawing.Point(22, 20);
            this.logout.Name = "logout";
            this.logout.Size = new System.Drawing.Size(82, 33);
            this.logout.TabIndex = 1;
            this.logout.Text = "注销系统(&L)";
            this.logout.UseVisualStyleBackColor = true;
            this.logout.Click += new System.EventHandler(this.logout_Click);
            // 
            // resetgroup
            // 
            this.resetgroup.Controls.Add(this.label2);
            this.resetgroup.Controls.Add(this.quickreboot);
            this.resetgroup.Controls.Add(this.rebootok);
            this.resetgroup.Controls.Add(this.reboottimer);
            this.resetgroup.Location = new System.Drawing.Point(26, 94);
            this.resetgroup.Name = "resetgroup";
            this.resetgroup.Size = new System.Drawing.Size(283, 69);
            this.resetgroup.TabIndex = 1;
            this.resetgroup.TabStop = false;
            this.resetgroup.Text = "重启";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(74, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "秒";
            // 
            // quickreboot
            // 
            this.quickreboot.Location = new System.Drawing.Point(195, 20);
            this.quickreboot.Name = "quickreboot";
            this.quickreboot.Size = new System.Drawing.Size(82, 33);
            this.quickreboot.TabIndex = 1;
            this.quickreboot.Text = "快速重启(&B)";
            this.quickreboot.UseVisualStyleBackColor = true;
            this.quickreboot.Click += new System.EventHandler(this.quickreboot_Click);
            // 
            // rebootok
            // 
            this.rebootok.Location = new System.Drawing.Point(109, 20);
            this.rebootok.Name = "rebootok";
            this.rebootok.Size = new System.Drawing.Size(82, 33);
            this.rebootok.TabIndex = 1;
            this.rebootok.Text = "确定(&R)";
            this.rebootok.UseVisualStyleBackColor = true;
            this.rebootok.Click += new System.EventHandler(this.rebootok_Click);
            // 
            // reboottimer
            // 
            this.reboottimer.Location = new System.Drawing.Point(16, 27);
            this.reboottimer.Name = "reboottimer";
            this.reboottimer.Size = new System.Drawing.Size(52, 21);
            this.reboottimer.TabIndex = 0;
            // 
            // poweroffgroup
            // 
            this.poweroffgroup.Controls.Add(this.label1);
            this.poweroffgroup.Controls.Add(this.quickhalt);
            this.poweroffgroup.Controls.Add(this.haltok);
            this.poweroffgroup.Controls.Add(this.halttimer);
            this.poweroffgroup.Location = new System.Drawing.Point(26, 19);
            this.poweroffgroup.Name = "poweroffgroup";
            this.poweroffgroup.Size = new System.Drawing.Size(283, 69);
            this.poweroffgroup.TabIndex = 0;
            this.poweroffgroup.TabStop = false;
            this.poweroffgroup.Text = "关机";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(74, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "秒";
            // 
            // quickhalt
            // 
            this.quickhalt.Location = new System.Drawing.Point(195, 20);
            this.quickhalt.Name = "quickhalt";
            this.quickhalt.Size = new System.Drawing.Size(82, 33);
            this.quickhalt.TabIndex = 1;
            this.quickhalt.Text = "快速关机(&H)";
            this.quickhalt.UseVisualStyleBackColor = true;
            this.quickhalt.Click += new System.EventHandler(this.quickhalt_Click);
            // 
            // haltok
            // 
            this.haltok.Location = new System.Drawing.Point(109, 20);
            this.haltok.Name = "haltok";
            this.haltok.Size = new System.Drawing.Size(82, 33);
            this.haltok.TabIndex = 1;
            this.haltok.Text = "确定(&S)";
            this.haltok.UseVisualStyleBackColor = true;
            this.haltok.Click += new System.EventHandler(this.haltok_Click);
            // 
            // halttimer
            // 
            this.halttimer.Location = new System.Drawing.Point(16, 27);
            this.halttimer.Name = "halttimer";
            this.halttimer.Size = new System.Drawing.Size(52, 21);
            this.halttimer.TabIndex = 0;
            // 
            // usrmgr
            // 
            this.usrmgr.Controls.Add(this.warning);
            this.usrmgr.Controls.Add(this.chpwd);
            this.usrmgr.Controls.Add(this.dropuser);
            this.usrmgr.Controls.Add(this.newuser);
            this.usrmgr.Controls.Add(this.result);
            this.usrmgr.Controls.Add(this.label6);
            this.usrmgr.Controls.Add(this.label4);
            this.usrmgr.Controls.Add(this.newcode);
            this.usrmgr.Controls.Add(this.label3);
            this.usrmgr.Controls.Add(this.username);
            this.usrmgr.Location = new System.Drawing.Point(4, 22);
            this.usrmgr.Name = "usrmgr";
            this.usrmgr.Size = new System.Drawing.Size(347, 319);
            this.usrmgr.TabIndex = 1;
            this.usrmgr.Text = "用户管理";
            this.usrmgr.UseVisualStyleBackColor = true;
            // 
            // warning
            // 
            this.warning.AutoSize = true;
            this.warning.Location = new System.Drawing.Point(11, 159);
            this.warning.Name = "warning";
            this.warning.Size = new System.Drawing.Size(329, 48);
            this.warning.TabIndex = 3;
            this.warning.Text = "警告：\r\n删除用户将会使该用户的所有用户文档丢失，且永远不能打开\r\n该用户EFS加密的文件。\r\n请记住修改后的密码，忘记密码将无法再次登录。";
            // 
            // chpwd
            // 
            this.chpwd.Location = new System.Drawing.Point(221, 90);
            this.chpwd.Name = "chpwd";
            this.chpwd.Size = new System.Drawing.Size(84, 26);
            this.chpwd.TabIndex = 2;
            this.chpwd.Text = "修改密码(&P)";
            this.chpwd.UseVisualStyleBackColor = true;
            this.chpwd.Click += new System.EventHandler(this.chpwd_Click);
            // 
            // dropuser
            // 
            this.dropuser.Location = new System.Drawing.Point(126, 90);
            this.dropuser.Name = "dropuser";
            this.dropuser.Size = new System.Drawing.Size(89, 26);
            this.dropuser.TabIndex = 2;
            this.dropuser.Text = "删除用户(&D)";
            this.dropuser.UseVisualStyleBackColor = true;
            this.dropuser.Click += new System.EventHandler(this.dropuser_Click);
            // 
            // newuser
            // 
            this.newuser.Location = new System.Drawing.Point(32, 90);
            this.newuser.Name = "newuser";
            this.newuser.Size = new System.Drawing.Size(88, 26);
            this.newuser.TabIndex = 2;
            this.newuser.Text = "新建用户(&C)";
            this.newuser.UseVisualStyleBackColor = true;
            this.newuser.Click += new System.EventHandler(this.newuser_Click);
            // 
            // result
            // 
            this.result.AutoSize = true;
            this.result.Location = new System.Drawing.Point(92, 129);
            this.result.Name = "result";
            this.result.Size = new System.Drawing.Size(0, 12);
            this.result.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(21, 129);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "执行结果：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 63);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "新密码：";
            // 
            // newcode
            // 
            this.newcode.Location = new System.Drawing.Point(74, 60);
            this.newcode.Name = "newcode";
            this.newcode.PasswordChar = '*';
            this.newcode.Size = new System.Drawing.Size(165, 21);
            this.newcode.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 34);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "用户名:";
            // 
            // username
            // 
            this.username.Location = new System.Drawing.Point(74, 31);
            this.username.Name = "username";
            this.username.Size = new System.Drawing.Size(165, 21);
            this.username.TabIndex = 0;
            // 
            // procmgr
            // 
            this.procmgr.Controls.Add(this.urlgroup);
            this.procmgr.Controls.Add(this.opengroup);
            this.procmgr.Controls.Add(this.closegroup);
            this.procmgr.Location = new System.Drawing.Point(4, 22);
            this.procmgr.Name = "procmgr";
            this.procmgr.Size = new System.Drawing.Size(347, 319);
            this.procmgr.TabIndex = 2;
            this.procmgr.Text = "任务操作";
            this.procmgr.UseVisualStyleBackColor = true;
            // 
            // urlgroup
            // 
            this.urlgroup.Controls.Add(this.label8);
            this.urlgroup.Controls.Add(this.urlname);
            this.urlgroup.Controls.Add(this.urlok);
            this.urlgroup.Location = new System.Drawing.Point(26, 229);
            this.urlgroup.Name = "urlgroup";
            this.urlgroup.Size = new System.Drawing.Size(301, 87);
            this.urlgroup.TabIndex = 0;
            this.urlgroup.TabStop = false;
            this.urlgroup.Text = "打开网页";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(13, 23);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "http://";
            // 
            // urlname
            // 
            this.urlname.Location = new System.Drawing.Point(60, 20);
            this.urlname.Name = "urlname";
            this.urlname.Size = new System.Drawing.Size(235, 21);
            this.urlname.TabIndex = 0;
            // 
            // urlok
            // 
            this.urlok.Location = new System.Drawing.Point(84, 47);
            this.urlok.Name = "urlok";
            this.urlok.Size = new System.Drawing.Size(98, 30);
            this.urlok.TabIndex = 1;
            this.urlok.Text = "打开网页(&I)";
            this.urlok.UseVisualStyleBackColor = true;
            this.urlok.Click += new System.EventHandler(this.urlok_Click);
            // 
            // opengroup
            // 
            this.opengroup.Controls.Add(this.label7);
            this.opengroup.Controls.Add(this.label5);
            this.opengroup.Controls.Add(this.procext);
            this.opengroup.Controls.Add(this.progname);
            this.opengroup.Controls.Add(this.openprog);
            this.opengroup.Controls.Add(this.viewprog);
            this.opengroup.Location = new System.Drawing.Point(26, 115);
            this.opengroup.Name = "opengroup";
            this.opengroup.Size = new System.Drawing.Size(301, 108);
            this.opengroup.TabIndex = 0;
            this.opengroup.TabStop = false;
            this.opengroup.Text = "打开应用程序";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 48);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 2;
            this.label7.Text = "程序参数：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 2;
            this.label5.Text = "程序路径：";
            // 
            // procext
            // 
            this.procext.Location = new System.Drawing.Point(84, 45);
            this.procext.Name = "procext";
            this.procext.Size = new System.Drawing.Size(211, 21);
            this.procext.TabIndex = 0;
            // 
            // progname
            // 
            this.progname.Location = new System.Drawing.Point(84, 20);
            this.progname.Name = "progname";
            this.progname.Size = new System.Drawing.Size(211, 21);
            this.progname.TabIndex = 0;
            // 
            // openprog
            // 
            this.openprog.Location = new System.Drawing.Point(165, 72);
            this.openprog.Name = "openprog";
            this.openprog.Size = new System.Drawing.Size(98, 30);
            this.openprog.TabIndex = 1;
            this.openprog.Text = "执行程序(&G)";
            this.openprog.UseVisualStyleBackColor = true;
            this.openprog.Click += new System.EventHandler(this.openprog_Click);
            // 
            // viewprog
            // 
            this.viewprog.Location = new System.Drawing.Point(30, 72);
            this.viewprog.Name = "viewprog";
            this.viewprog.Size = new System.Drawing.Size(98, 30);
            this.viewprog.TabIndex = 1;
            this.viewprog.Text = "浏览程序(&B)";
            this.viewprog.UseVisualStyleBackColor = true;
            this.viewprog.Click += new System.EventHandler(this.viewprog_Click);
            // 
            // closegroup
            // 
            this.closegroup.Controls.Add(this.treeend);
            this.closegroup.Controls.Add(this.fullend);
            this.closegroup.Controls.Add(this.procname);
            this.closegroup.Location = new System.Drawing.Point(26, 19);
            this.closegroup.Name = "closegroup";
            this.closegroup.Size = new System.Drawing.Size(301, 90);
            this.closegroup.TabIndex = 0;
            this.closegroup.TabStop = false;
            this.closegroup.Text = "关闭进程";
            // 
            // treeend
            // 
            this.treeend.Location = new System.Drawing.Point(165, 47);
            this.treeend.Name = "treeend";
            this.treeend.Size = new System.Drawing.Size(98, 30);
            this.treeend.TabIndex = 1;
            this.treeend.Text = "结束进程树(&T)";
            this.treeend.UseVisualStyleBackColor = true;
            this.treeend.Click += new System.EventHandler(this.treeend_Click);
            // 
            // fullend
            // 
            this.fullend.Location = new System.Drawing.Point(30, 49);
            this.fullend.Name = "fullend";
            this.fullend.Size = new System.Drawing.Size(98, 30);
            this.fullend.TabIndex = 1;
            this.fullend.Text = "结束进程(&X)";
            this.fullend.UseVisualStyleBackColor = true;
            this.fullend.Click += new System.EventHandler(this.fullend_Click);
            // 
            // procname
            // 
            this.procname.Location = new System.Drawing.Point(6, 20);
            this.procname.Name = "procname";
            this.procname.Size = new System.Drawing.Size(289, 21);
            this.procname.TabIndex = 0;
            // 
            // about
            // 
            this.about.Controls.Add(this.copyright);
            this.about.Controls.Add(this.cautiondata);
            this.about.Controls.Add(this.versiondata);
            this.about.Controls.Add(this.pictureBox2);
            this.about.Controls.Add(this.pictureBox1);
            this.about.Location = new System.Drawing.Point(4, 22);
            this.about.Name = "about";
            this.about.Size = new System.Drawing.Size(347, 319);
            this.about.TabIndex = 3;
            this.about.Text = "关于";
            this.about.UseVisualStyleBackColor = true;
            // 
            // copyright
            // 
            this.copyright.AutoSize = true;
            this.copyright.Font = new System.Drawing.Font("宋体", 9F);
            this.copyright.Location = new System.Drawing.Point(32, 205);
            this.copyright.Name = "copyright";
            this.copyright.Size = new System.Drawing.Size(215, 24);
            this.copyright.TabIndex = 2;
            this.copyright.Text = "(C)Copyright 示例工作室 2010~2011\r\nAll Rights Reserved.";
            // 
            // cautiondata
            // 
            this.cautiondata.AutoSize = true;
            this.cautiondata.Location = new System.Drawing.Point(32, 155);
            this.cautiondata.Name = "cautiondata";
            this.cautiondata.Size = new System.Drawing.Size(269, 36);
            this.cautiondata.TabIndex = 2;
            this.cautiondata.Text = "此软件为收费软件，此软件只能为用户提供\r\n方便。请不要将此软件用于非法用途，否则您将受\r\n到法律的制裁。";
            // 
            // versiondata
            // 
            this.versiondata.AutoSize = true;
            this.versiondata.Location = new System.Drawing.Point(32, 82);
            this.versiondata.Name = "versiondata";
            this.versiondata.Size = new System.Drawing.Size(161, 60);
            this.versiondata.TabIndex = 1;
            this.versiondata.Text = "程序名称: Windows 管理工具\r\n\r\n程序版本: 3.0.0.2000\r\n\r\n内部版本: 2000 Milestone 1\r\n";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::sysadmintools.Properties.Resources.logo;
            this.pictureBox2.Location = new System.Drawing.Point(60, 21);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(200, 42);
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::sysadmintools.Properties.Resources.settings;
            this.pictureBox1.Location = new System.Drawing.Point(17, 21);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(37, 32);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // minbutton
            // 
            this.minbutton.Location = new System.Drawing.Point(126, 366);
            this.minbutton.Name = "minbutton";
            this.minbutton.Size = new System.Drawing.Size(122, 29);
            this.minbutton.TabIndex = 2;
            this.minbutton.Text = "最小化到通知栏(&M)";
            this.minbutton.UseVisualStyleBackColor = true;
            this.minbutton.Click += new System.EventHandler(this.minbutton_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "应用程序|*.exe";
            this.openFileDialog1.InitialDirectory = "C:\\";
            this.openFileDialog1.Title = "打开应用程序";
            // 
            // main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(379, 406);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.minbutton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "main";
            this.Text = "Windows 管理工具";
            this.Load += new System.EventHandler(this.main_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.powercfg.ResumeLayout(false);
            this.othergroup.ResumeLayout(false);
            this.resetgroup.ResumeLayout(false);
            this.resetgroup.PerformLayout();
            this.poweroffgroup.ResumeLayout(false);
            this.poweroffgroup.PerformLayout();
            this.usrmgr.ResumeLayout(false);
            this.usrmgr.PerformLayout();
            this.procmgr.ResumeLayout(false);
            this.urlgroup.ResumeLayout(false);
            this.urlgroup.PerformLayout();
            this.opengroup.ResumeLayout(false);
            this.opengroup.PerformLayout();
            this.closegroup.ResumeLayout(false);
            this.closegroup.PerformLayout();
            this.about.ResumeLayout(false);
            this.about.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// InitializeComponent has to run first, because the handlers and Dispose use the fields it
        /// assigns.
        /// </summary>
        public main()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

        }

        private static string QuoteArgument(string value)
        {
            // Wraps the value in double quotes and escapes embedded quotes with a backslash, so a
            // name with spaces stays one argument. Backslashes before a quote or at the end are
            // doubled, so they stay literal. For example, ab"c becomes "ab\"c" and ab\ becomes "ab\\".
            value = Regex.Replace(value, @"(\\*)""", @"$1$1\""");
            return "\"" + Regex.Replace(value, @"(\\+)$", "$1$1") + "\"";
        }

        /// <summary>
        /// Hiding the form, rather than minimizing it, also removes it from the taskbar. The tray
        /// icon stays, and either its double-click or the show-window menu item sets Visible back
        /// to true.
        /// </summary>
        private void minbutton_Click(object sender, EventArgs e)
        {
            this.Visible = false;
        }

        private void 显示主窗口SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Visible = true;
        }

        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.Visible = true;
        }

        private void haltok_Click(object sender, EventArgs e)
        {
            // Convert.ToInt16 throws FormatException for empty or non-numeric text and
            // OverflowException outside -32768..32767, and both propagate out of the handler. For
            // example, 30 gives the command line -s -t 30. A negative value starts nothing.
            int timer = Convert.ToInt16(halttimer.Text);
            if(timer >= 0)
            {
                Process.Start("shutdown.exe","-s -t " + timer);
            }
        }

        private void quickhalt_Click(object sender, EventArgs e)
        {
            Process.Start("shutdown.exe","-s -t 0");
        }

        private void rebootok_Click(object sender, EventArgs e)
        {
            // The text is parsed the same way as the shutdown delay, but any Int16 value, a
            // negative one included, is passed on to -r -t.
            int timer = Convert.ToInt16(reboottimer.Text);
            Process.Start("shutdown.exe","-r -t " + timer);
        }

        private void quickreboot_Click(object sender, EventArgs e)
        {
            Process.Start("shutdown.exe","-r -t 0");
        }

        private void logout_Click(object sender, EventArgs e)
        {
            Process.Start("shutdown.exe","-l");
        }

        private void cancelbutton_Click(object sender, EventArgs e)
        {
            // shutdown.exe -a aborts a shutdown or restart that is still counting down from a -t
            // delay set by one of the buttons above.
            Process.Start("shutdown.exe","-a");
        }

        private void lockpc_Click(object sender, EventArgs e)
        {
            // Calls LockWorkStation from user32.dll through rundll32, the same call that the tray
            // menu's lock item makes.
            Process.Start("rundll32.exe", "user32.dll,LockWorkStation");
        }

        private void 快速关机SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("shutdown.exe","-s -t 0");
        }

        private void 快速重启RToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("shutdown.exe","-r -t 0");
        }

        private void 注销系统LToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("shutdown.exe","-l");
        }

        private void 快速锁定OToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("rundll32.exe", "user32.dll,LockWorkStation");
        }

        private void 任务管理器TToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Versions below 6.2 start taskmgr.exe. From 6.2 on, TM.exe is started instead, so 6.1
            // takes the first branch and 6.3 the second.
            if(NTVersion < 6.2)
	    {
            	Process.Start("taskmgr.exe");
	    }
	    else
	    {
	    	Process.Start("TM.exe");
	    }
        }

        private void directX诊断工具DToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("dxdiag.exe");
        }

        private void 命令行提示符CToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("cmd.exe");
        }

        private void chpwd_Click(object sender, EventArgs e)
        {
            // net user with a name and a password sets that account's password. Both values are
            // quoted, so spaces stay inside one argument. The result label is set as soon as
            // net.exe starts, and its exit code is not read, so the text appears whether or not
            // the command succeeded.
            Process.Start("net.exe","user " + QuoteArgument(username.Text) + " " + QuoteArgument(newcode.Text));
            result.Text = "操作成功";
        }

        private void newuser_Click(object sender, EventArgs e)
        {
            // The trailing /add makes net user create the account with this password instead of
            // changing an existing one.
            Process.Start("net.exe","user " + QuoteArgument(username.Text) + " " + QuoteArgument(newcode.Text) + " /add");
            result.Text = "操作成功";
        }

        private void dropuser_Click(object sender, EventArgs e)
        {
            // /delete removes the account. The password box is not read here.
            Process.Start("net.exe","user " + QuoteArgument(username.Text) + " /delete");
            result.Text = "操作成功";
        }

        private void urlok_Click(object sender, EventArgs e)
        {
            Process.Start("iexplore.exe", urlname.Text);
        }

        private void openprog_Click(object sender, EventArgs e)
        {
            // The path and the parameters go to Process.Start unquoted and as typed. An empty path
            // makes Process.Start throw.
            Process.Start(progname.Text,procext.Text);
        }

        private void viewprog_Click(object sender, EventArgs e)
        {
            // The path box changes only when the dialog returns OK, so cancelling keeps the
            // previous text.
            if(openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                progname.Text = openFileDialog1.FileName;
            }
        }

        private void 退出XToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing this form, rather than hiding it, ends its lifetime and so runs Dispose
            // above.
            Close();
        }

        private void fullend_Click(object sender, EventArgs e)
        {
            // taskkill /im matches processes by image name, for example notepad.exe, and /f forces
            // termination. Every running process with that name is ended.
            Process.Start("taskkill.exe",@"/f /im " + QuoteArgument(procname.Text));
        }

        private void treeend_Click(object sender, EventArgs e)
        {
            // /t also ends the child processes that each matched process started.
            Process.Start("taskkill.exe",@"/f /t /im " + QuoteArgument(procname.Text));
        }
        
        private void 系统配置实用程序MToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("msconfig.exe");
        }
        
        private void 注册表编辑器BToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("regedit.exe");
        }

        private void main_Load(object sender, EventArgs e)
        {
            // Registry.GetValue returns the "0.0" default only when the key exists but lacks the
            // value. A missing key yields null, and ToString then throws. Parsing with the
            // invariant culture keeps a value such as "6.1" from being misread where the local
            // decimal separator is a comma.
            NTVersion = double.Parse(Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion","CurrentVersion","0.0").ToString(), CultureInfo.InvariantCulture);
            // For a registry value of 6.1, the title becomes Windows 管理工具[Windows NT 6.1].
            this.Text = "Windows 管理工具[Windows NT " + NTVersion.ToString() + "]";
        }
    }
}
