/*
 * This is the application's MDI shell. It builds its menu bar from the user's menu table, opens
 * child forms by reflection when a menu entry is clicked, and keeps a Windows menu of open
 * children in step with them. Construction runs InitializeComponent, FormatVariable and
 * RegionEvent in that order, and the Load handler then applies language, status text, the menu and
 * the preview and build objects tied to this window's handle. The WinHelper in WinObject is handed
 * to children that expose a WinObject property, and its Activate and Logout events come back here
 * to tick or drop Windows entries and to restart login. WndProc intercepts closing and minimizing,
 * and the tray icon shows or hides the window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Sunisoft.IrisSkin;
using COM.Library;
using TORNEVIO.ConfigService;
using TORNEVIO.Common;

namespace TORNEVIO.Default
{
    /// <summary>
    /// Application's main interface
    /// </summary>
    public class Main : COM.Control.Base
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.menuMainBar = new System.Windows.Forms.MenuStrip();
            this.menuWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemLogin = new System.Windows.Forms.ToolStripMenuItem();
            this.itemChangePWD = new System.Windows.Forms.ToolStripMenuItem();
            this.itemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.itemTheme = new System.Windows.Forms.ToolStripMenuItem();
            this.itemLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.itemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.statusMainBar = new System.Windows.Forms.StatusStrip();
            this.statusDateTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusCurrentTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusCurrentUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.menuMainBar.SuspendLayout();
            this.statusMainBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuMainBar
            // 
            this.menuMainBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuWindows,
            this.menuSystem});
            this.menuMainBar.Location = new System.Drawing.Point(0, 0);
            this.menuMainBar.Name = "menuMainBar";
            this.menuMainBar.Size = new System.Drawing.Size(1016, 24);
            this.menuMainBar.TabIndex = 5;
            this.menuMainBar.Text = "menuMainBar";
            this.menuMainBar.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuMainBar_ItemClicked);
            // 
            // menuWindows
            // 
            this.menuWindows.Name = "menuWindows";
            this.menuWindows.Size = new System.Drawing.Size(59, 20);
            this.menuWindows.Text = "&Windows";
            // 
            // menuSystem
            // 
            this.menuSystem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemLogin,
            this.itemChangePWD,
            this.itemExit,
            this.toolStripSeparator1,
            this.itemTheme,
            this.itemLanguage,
            this.toolStripSeparator2,
            this.itemAbout});
            this.menuSystem.Name = "menuSystem";
            this.menuSystem.Size = new System.Drawing.Size(53, 20);
            this.menuSystem.Text = "&System";
            // 
            // itemLogin
            // 
            this.itemLogin.Name = "itemLogin";
            this.itemLogin.Size = new System.Drawing.Size(152, 22);
            this.itemLogin.Text = "&Login";
            // 
            // itemChangePWD
            // 
            this.itemChangePWD.Name = "itemChangePWD";
            this.itemChangePWD.Size = new System.Drawing.Size(152, 22);
            this.itemChangePWD.Text = "修改密码";
            // 
            // itemExit
            // 
            this.itemExit.Name = "itemExit";
            this.itemExit.Size = new System.Drawing.Size(152, 22);
            this.itemExit.Text = "&Exit";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // itemTheme
            // 
            this.itemTheme.Name = "itemTheme";
            this.itemTheme.Size = new System.Drawing.Size(152, 22);
            this.itemTheme.Text = "&Theme";
            this.itemTheme.Visible = false;
            // 
            // itemLanguage
            // 
            this.itemLanguage.Name = "itemLanguage";
            this.itemLanguage.Size = new System.Drawing.Size(152, 22);
            this.itemLanguage.Text = "&Language";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // itemAbout
            // 
            this.itemAbout.Name = "itemAbout";
            this.itemAbout.Size = new System.Drawing.Size(152, 22);
            this.itemAbout.Text = "&About";
            // 
            // notifyIcon
            // 
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Visible = true;
            // 
            // statusMainBar
            // 
            this.statusMainBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusDateTime,
            this.toolStripStatusLabel2,
            this.statusCurrentTime,
            this.toolStripStatusLabel1,
            this.statusUser,
            this.toolStripStatusLabel3,
            this.statusCurrentUser});
            this.statusMainBar.Location = new System.Drawing.Point(0, 719);
            this.statusMainBar.Name = "statusMainBar";
            this.statusMainBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.statusMainBar.Size = new System.Drawing.Size(1016, 22);
            this.statusMainBar.TabIndex = 7;
            this.statusMainBar.Text = "statusMainBar";
            // 
            // statusDateTime
            // 
            this.statusDateTime.Name = "statusDateTime";
            this.statusDateTime.Size = new System.Drawing.Size(53, 17);
            this.statusDateTime.Text = "DateTime";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(17, 17);
            this.toolStripStatusLabel2.Text = ": ";
            // 
            // statusCurrentTime
            // 
            this.statusCurrentTime.Name = "statusCurrentTime";
            this.statusCurrentTime.Size = new System.Drawing.Size(71, 17);
            this.statusCurrentTime.Text = "CurrentTime";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(11, 17);
            this.toolStripStatusLabel1.Text = "|";
            // 
            // statusUser
            // 
            this.statusUser.Name = "statusUser";
            this.statusUser.Size = new System.Drawing.Size(29, 17);
            this.statusUser.Text = "User";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(17, 17);
            this.toolStripStatusLabel3.Text = ": ";
            // 
            // statusCurrentUser
            // 
            this.statusCurrentUser.Name = "statusCurrentUser";
            this.statusCurrentUser.Size = new System.Drawing.Size(71, 17);
            this.statusCurrentUser.Text = "CurrentUser";
            // 
            // timer
            // 
            this.timer.Enabled = true;
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(1016, 741);
            this.Controls.Add(this.statusMainBar);
            this.Controls.Add(this.menuMainBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuMainBar;
            this.Name = "Main";
            this.ShowInTaskbar = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.menuMainBar.ResumeLayout(false);
            this.menuMainBar.PerformLayout();
            this.statusMainBar.ResumeLayout(false);
            this.statusMainBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuMainBar;
        private System.Windows.Forms.ToolStripMenuItem menuWindows;
        private System.Windows.Forms.ToolStripMenuItem menuSystem;
        private System.Windows.Forms.ToolStripMenuItem itemLogin;
        private System.Windows.Forms.ToolStripMenuItem itemExit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem itemTheme;
        private System.Windows.Forms.ToolStripMenuItem itemLanguage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem itemAbout;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.StatusStrip statusMainBar;
        private System.Windows.Forms.ToolStripStatusLabel statusDateTime;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel statusCurrentTime;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel statusUser;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel statusCurrentUser;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.ToolStripMenuItem itemChangePWD;

        #endregion

        #region MemberVariable

        /// <summary>
        /// This is the assembly most recently loaded by MenuItem_Click, which is the only place it
        /// is read.
        /// </summary>
        private Assembly _assembly = null;

        #endregion

        #region PropertyVariable

        /// <summary>
        /// 主窗体对象
        /// </summary>
        public WinHelper WinObject { get; set; }

        /// <summary>
        /// Skin.
        /// </summary>
        public SkinEngine SkinHelper { get; set; }

        /// <summary>
        /// Menu List.
        /// </summary>
        public S_Menu.P_UserMenuDataTable MenuList { get; set; }

        #endregion

        #region FormatVariable
        /// <summary>
        /// 格式化变量
        /// </summary>
        private void FormatVariable()
        {
            FormatConfig();
            _assembly = null;
            // WinObject must exist here, before RegionEvent subscribes to its Activate and Logout
            // events.
            WinObject = new WinHelper();
            SkinHelper = null;
            MenuList = null;
        }
        #endregion

        #region FormatEvent

        /// <summary>
        /// 绑定事件
        /// </summary>
        private void RegionEvent()
        {
            Load += new EventHandler(Main_Load);

            // The tray icon reuses the form's icon; FormatControl sets it again on Load.
            notifyIcon.Icon = Icon;
            notifyIcon.MouseClick += new MouseEventHandler(notifyIcon_MouseClick);
            notifyIcon.MouseDoubleClick += new MouseEventHandler(notifyIcon_MouseDoubleClick);

            itemLogin.Click += new EventHandler(Login_Click);
            itemExit.Click += new EventHandler(Exit_Click);
            itemTheme.Click += new EventHandler(Theme_Click);
            itemLanguage.Click += new EventHandler(Language_Click);
            itemAbout.Click += new EventHandler(About_Click);
            itemChangePWD.Click += new EventHandler(ChangePWD_Click);

            // Children hold this same WinHelper, so their Activate and Logout calls reach the
            // handlers below.
            WinObject.Activate += new WinHelper.ActivateHandler(WinObject_Activate);
            WinObject.Logout += new WinHelper.LogoutHandler(WinObject_Logout);
            timer.Tick += new EventHandler(Timer_Tick);

            // MainMenuStrip is menuMainBar, set in InitializeComponent, so this handler sees every
            // item added to the bar, including those FormatMenuList inserts.
            MainMenuStrip.ItemAdded += new ToolStripItemEventHandler(MainMenuStrip_ItemAdded);
        }
        #endregion

        #region ControlEvent

        private void MainMenuStrip_ItemAdded(object sender, ToolStripItemEventArgs e)
        {
            // Items whose text is empty or null, or matches the MDI restore and minimize labels, are
            // hidden whenever the menu strip gains an item, so only the strings compared here are
            // caught.
            if (string.IsNullOrEmpty(e.Item.Text) || e.Item.Text == " 还原(&R) " || e.Item.Text == " 最小化(&N) ")
            {
                e.Item.Visible = false;
            }
        }

        #endregion

        #region ConstructMethod

        /// <summary>
        /// 构造函数
        /// </summary>
        public Main()
        {
            //初始化组件
            InitializeComponent();
            //格式化变量
            FormatVariable();
            //绑定事件
            RegionEvent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="skinEngine"></param>
        /// <param name="menuList"></param>
        public Main(SkinEngine skinEngine, S_Menu.P_UserMenuDataTable menuList)
        {
            //初始化组件
            InitializeComponent();
            //格式化变量
            FormatVariable();
            //绑定事件
            RegionEvent();
            //实例化
            SkinHelper = skinEngine;
            // Skin and menu table are assigned after FormatVariable, which resets both to null;
            // the menu itself is built later on Load from MenuList.
            MenuList = menuList;
        }
        #endregion

        #region FormatMethod

        /// <summary>
        /// 格式化菜单列表
        /// </summary>
        private void FormatMenuList()
        {
            //清空菜单
            menuMainBar.Items.Clear();
            // Windows and System are re-added after the clear so they survive every rebuild; the
            // loaded menus are then inserted in front of them.
            menuMainBar.Items.Add(menuWindows);
            menuMainBar.Items.Add(menuSystem);

            // With no table or an empty one, only Windows and System remain. Otherwise the
            // top-level rows are those with a null ParentID, ordered by MenuIndex.
            if (MenuList != null && MenuList.Rows.Count > 0)
            {
                //第一级菜单
                S_Menu.P_UserMenuRow[] rows = MenuList.Select("ParentID is null", "ParentID, MenuIndex") as S_Menu.P_UserMenuRow[];
                // index counts inserted top-level items so each lands after the previous one but
                // before Windows and System. For rows A and B, A goes to 0 and B to 1, pushing
                // Windows to 2 and System to 3.
                int index = 0;
                ToolStripMenuItem itemParent = null;
                S_Menu.P_UserMenuRow[] childs = null;
                ToolStripMenuItem itemItem = null;

                foreach (S_Menu.P_UserMenuRow row in rows)
                {
                    //加载第一级菜单
                    itemParent = new ToolStripMenuItem();
                    // MenuID becomes the item Name, which serves here as both language key and
                    // fallback text, and later as the child form's and Windows entry's name.
                    itemParent.Name = row.MenuID;
                    itemParent.Text = new COM.Library.LangHelper().GetText(itemParent.Name, itemParent.Name, COM.Control.Base.AppLang, COM.Control.Base.LangPath);
                    // Tag keeps the whole row so MenuItem_Click can read FullSpace and AppName
                    // from it.
                    itemParent.Tag = row;
                    // Only rows with both FullSpace and AppName set get a click handler; others
                    // act as plain headers.
                    if (row.IsFullSpaceNull() == false && row.IsAppNameNull() == false)
                    {
                        itemParent.Click += new EventHandler(MenuItem_Click);
                    }
                    menuMainBar.Items.Insert(index, itemParent);
                    index++;

                    // Children are rows whose ParentID equals this MenuID, ordered by MenuIndex;
                    // no level below them is built.
                    childs = MenuList.Select(String.Format("ParentID = '{0}'", row.MenuID), "ParentID, MenuIndex") as S_Menu.P_UserMenuRow[];
                    foreach (S_Menu.P_UserMenuRow child in childs)
                    {
                        //加载子级菜单
                        itemItem = new ToolStripMenuItem();
                        itemItem.Name = child.MenuID;
                        itemItem.Text = new COM.Library.LangHelper().GetText(itemItem.Name, itemItem.Name, COM.Control.Base.AppLang, COM.Control.Base.LangPath);
                        itemItem.Tag = child;
                        if (child.IsFullSpaceNull() == false && child.IsAppNameNull() == false)
                        {
                            itemItem.Click += new EventHandler(MenuItem_Click);
                        }
                        itemParent.DropDownItems.Add(itemItem);
                    }
                }
            }
        }

        /// <summary>
        /// 格式化控件
        /// </summary>
        private void FormatControl()
        {
            notifyIcon.Text = ProductInfo;
            notifyIcon.Icon = Icon;

            //设置语言
            new LangHelper().SetLanguage(this, AppLang, LangPath);
            
            //其他
            statusCurrentTime.Text = DateTime.Now.ToString();
            statusCurrentUser.Text = UserID;

            //加载菜单
            FormatMenuList();

            //创建预览桌面对象
            propertydomain.Preview_handle = propertydomain.Createpreviewform(2, previewwindowstate.Window, Handle, AppDomain.CurrentDomain.BaseDirectory);
            // 创建Build对象 
            propertydomain.Createbuild(Handle);
        }
        #endregion

        #region Event
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Main_Load(object sender, EventArgs e)
        {
            //格式化控件
            FormatControl();
        }

        /// <summary>
        /// 右击通知区域图标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            // Only left clicks count: a single click shows and focuses the window, and a double
            // click hides it.
            if (e.Button != MouseButtons.Left) return;

            Show();
            Activate();
        }

        /// <summary>
        /// 双击通知区域图标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;

            Hide();
        }

        /// <summary>
        /// 点击登陆菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Login_Click(object sender, EventArgs e)
        {
            // All MDI children are closed and disposed before logging in again, so no form from
            // the previous session remains.
            foreach (Form form in MdiChildren)
            {
                form.Close();
                form.Dispose();
            }
            // The main form and tray icon stay hidden while the login dialog is up and come back
            // only after an allowed login.
            Hide();
            notifyIcon.Visible = false;
            Login frmLogin = new Login();
            // An empty AppIcon keeps the dialog's default icon, and any failure loading the icon
            // file is ignored, leaving the default too.
            if (AppInfo.getInstance().AppIcon != String.Empty)
            {
                try
                {
                    frmLogin.ShowIcon = false;
                    frmLogin.Icon = new Icon(AppInfo.getInstance().AppIcon);
                    frmLogin.ShowIcon = true;
                }
                catch (Exception) { }
            }
            // times counts refused logins. Starting at 3, each refusal subtracts one, and the
            // fourth refusal takes it to -1 and exits the application. A dialog result other than
            // OK changes nothing, so the dialog is simply shown again.
            int times = 3;
            while (times >= 0) {
                frmLogin.ShowDialog();
                if (frmLogin.DialogResult.Equals(DialogResult.OK)) //登陆成功
                {
                    // Menu and status bar are refreshed from the login result before the access
                    // checks run.
                    MenuList = frmLogin.MenuList;
                    //刷新菜单
                    FormatMenuList();
                    statusCurrentUser.Text = UserID;
                    //封装成singleton对象，以便全局使用
                    LoginUserInfo info = LoginUserInfo.getInstance();
                    // validLogin is set true when the login must be refused: role data cannot be
                    // loaded, the user is frozen, or the user's group is frozen.
                    bool validLogin = false;    //是否被禁止登录
                    try { info.initLoginUserInfo(UserID); }
                    catch (Exception ex) { MessageBox.Show(ex.Message); validLogin = true; } //如找不到用户的角色信息，则提示

                    // Each later check runs only if no earlier one refused the login, so at most
                    // one message is shown per attempt.
                    if (validLogin == false && info.CheckUserIsFreeze()) //如果用户被冻结，则提示
                    {
                        MessageBox.Show("用户 " + UserID + " 已经被禁用，无法登陆。");
                        validLogin = true;
                    }

                    if (validLogin == false && info.CheckGroupPowerIsFreeze()) //如果用户所属分组被冻结，则提示
                    {
                        MessageBox.Show("用户 " + UserID + " 所属分组已经被冻结，无法登陆。");
                        validLogin = true;
                    }

                    // On success the dialog is released and the main window and tray icon come
                    // back.
                    if (!validLogin)  //如果不处于被禁用状态,则能登陆
                    {
                        frmLogin.Close();
                        frmLogin.Dispose();
                        Show();
                        Activate();
                        notifyIcon.Visible = true;
                        return;
                    }

                    //登录被禁止，减少剩余次数
                    times--;
                    if (times < 0) { ExitApplication(); }
                }
            }//end loop while
        }

        /// <summary>
        /// 单击退出菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Exit_Click(object sender, EventArgs e)
        {
            // Quitting requires the Yes result of the shared confirmation dialog.
            if (new COM.Control.Dialog("SYS_EXIT", "TIT_MESSAGE").ShowDialog(this) == DialogResult.Yes)
            {
                ExitApplication();
            }
        }

        /// <summary>
        /// 展示主题菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Theme_Click(object sender, EventArgs e)
        {
            new Theme(SkinHelper).ShowDialog(this);
        }

        /// <summary>
        /// 展示语言菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Language_Click(object sender, EventArgs e)
        {
            // Only OK applies the change. Open children are closed and configuration is reloaded
            // through FormatConfig before SetLanguage reads AppLang and LangPath for this form's
            // texts.
            DialogResult result = new Language().ShowDialog(this);

            if (result == DialogResult.OK)
            {
                //先关闭mdi窗体
                foreach (Form child in MdiChildren)
                {
                    child.Close();
                }

                //重新加载全局变量
                FormatConfig();

                //重新设置语言
                new LangHelper().SetLanguage(this, AppLang, LangPath);
            }
        }

        /// <summary>
        /// 展示关于菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void About_Click(object sender, EventArgs e)
        {
            new About().ShowDialog(this);
        }

        /// <summary>
        /// 更改密码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChangePWD_Click(object sender, EventArgs e)
        {
            FrmChangePWD.Create_FrmChangePWD().ShowDialog(this);
        }

        /// <summary>
        /// 加载子窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                // Tag holds the row stored by FormatMenuList; this handler is attached only when
                // FullSpace, the full type name, and AppName, the assembly to load, are both set.
                S_Menu.P_UserMenuRow row = (sender as ToolStripMenuItem).Tag as S_Menu.P_UserMenuRow;
                string fullSpace = row.FullSpace.ToString();
                string appName = row.AppName.ToString();

                string text = (sender as ToolStripMenuItem).Text;
                string menuID = (sender as ToolStripMenuItem).Name;

                //判断该窗体是否存在
                bool isExists = false;
                // offset follows the position in MdiChildren of the loop's current form, so after
                // a match it indexes that child. An open form of the same type is therefore
                // selected instead of a second one being made.
                int offset = -1;
                foreach (Form form in MdiChildren)
                {
                    offset++;
                    if (form.GetType().FullName == fullSpace)
                    {
                        isExists = true;
                        break;
                    }
                }
                if (isExists)
                {
                    //激活对应的子窗口
                    MdiChildren[offset].Select();
                    //先uncheck所有
                    foreach (ToolStripMenuItem item in menuWindows.DropDownItems)
                    {
                        // Windows entries are named by menuID, so only the entry for this menu
                        // item ends up checked.
                        if (item.Name == menuID)
                        {
                            item.Checked = true;
                        }
                        else
                        {
                            item.Checked = false;
                        }
                    }
                }
                else
                {
                    // Assembly.Load takes AppName as an assembly name and CreateInstance the full
                    // type name; if the type is not found, the result is null and nothing opens.
                    _assembly = Assembly.Load(appName); //反射装入的程序集
                    object obj = _assembly.CreateInstance(fullSpace);
                    if (obj != null)
                    {
                        Form form = null;
                        Type type = _assembly.GetType(fullSpace, false, true); //同时，验证快捷菜单的类是否存在里面，和命名空间形式。
                        if (form is COM.Control.Child)
                        {
                            string[] names = fullSpace.Split('.');
                            string lastName = names[names.Length - 1];
                            MethodInfo methodInfo = type.GetMethod("Create_" + lastName);
                            if (methodInfo != null)
                            {
                                object r = methodInfo.Invoke(obj, new object[0] { });
                                form = r as Form;
                            }
                        }
                        if (form == null)
                        {
                            PropertyInfo propertyInfo = null;
                            // A child exposing a public WinObject property gets the shared
                            // WinHelper, which is how children raise Activate and Logout back
                            // to this form.
                            propertyInfo = type.GetProperty("WinObject"); //反射type类型的属性
                            form = obj as Form;
                            if (propertyInfo != null)
                            {
                                propertyInfo.SetValue(form, WinObject, null); //通过反射属性，设置属性值
                            }
                        }
                        // The child gets the menu ID as its Name and the menu text as its Text,
                        // matching the Windows entry added below, which is how MenuWindow_Click
                        // finds the child again.
                        form.MdiParent = this;
                        form.Name = menuID;
                        form.Text = text;
                        form.Show();

                        ToolStripMenuItem item = new ToolStripMenuItem();
                        item.Name = menuID;
                        item.Text = text;
                        item.Checked = true;
                        // Every existing Windows entry is unchecked before the new, already
                        // checked entry is added, so only the new one stays checked.
                        foreach (ToolStripMenuItem _item in menuWindows.DropDownItems)
                        {
                            _item.Checked = false;
                        }
                        menuWindows.DropDownItems.Add(item);
                        item.Click += new EventHandler(MenuWindow_Click);
                    }
                }
            }
        }

        /// <summary>
        /// 窗体菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuWindow_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
                //先uncheck所有窗口
                foreach (ToolStripMenuItem item in menuWindows.DropDownItems)
                {
                    item.Checked = false;
                }
                //再check该窗口
                menuItem.Checked = true;
                // The child whose Name equals the entry's Name is selected; with no match, only
                // the check marks change.
                int offset = -1;
                foreach (Form form in MdiChildren)
                {
                    offset++;
                    if (form.Name == menuItem.Name)
                    {
                        MdiChildren[offset].Select();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 内部委托方法实现
        /// </summary>
        /// <param name="name">窗体名称</param>
        /// <param name="isExists">是否已存在</param>
        private void WinObject_Activate(String name, bool isExists)
        {
            // name is a Windows entry's Name. When isExists is true that entry becomes the only
            // checked one; otherwise it is removed. Breaking right after the match keeps the loop
            // from moving on through a collection Remove has just changed.
            foreach (ToolStripMenuItem item in menuWindows.DropDownItems)
            {
                if (item.Name == name)
                {
                    if (isExists)
                    {
                        foreach (ToolStripMenuItem _item in menuWindows.DropDownItems)
                        {
                            _item.Checked = false;
                        }
                        item.Checked = true;
                    }
                    else
                    {
                        menuWindows.DropDownItems.Remove(item);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// 内部委托方法实现
        /// </summary>
        private void WinObject_Logout()
        {
            // Logging out from a child reuses the login-menu path, which closes all children and
            // shows the login dialog.
            Login_Click(null, null);
        }

        /// <summary>
        /// 时间计时器方法啊
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Timer_Tick(object sender, EventArgs e)
        {
            // The timer is enabled with no interval set, so it ticks at the default 100 ms and
            // each tick rewrites the clock in the status bar.
            statusCurrentTime.Text = DateTime.Now.ToString();
        }

        /// <summary>
        /// 隐藏关闭按钮
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // 0x112 with 0xF060 is the system close command, as from the title bar or Alt+F4. On
            // Yes it releases the build object and exits; either way the message is swallowed, so
            // the form never closes through this command.
            if (m.Msg == 0x112 && (int)m.WParam == 0xF060)
            {
                //接收到关闭消息，关闭Form
                if (new COM.Control.Dialog("SYS_EXIT", "TIT_MESSAGE").ShowDialog(this) == DialogResult.Yes)
                {
                    propertydomain.Freebuild();
                    ExitApplication();
                }
                return;
            }
            else if (m.WParam.ToInt32() == 0xF020)
            {
                // WParam 0xF020 is the minimize command. The form is hidden rather than minimized
                // and the message is not passed on, leaving the tray icon to bring it back.
                Hide();
            }
            else
            {
                base.WndProc(ref m);
            }
        }
        #endregion

        private void menuMainBar_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }
    }
}
