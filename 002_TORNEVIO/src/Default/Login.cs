/*
 * Signs a user in against the configuration web service and hands the result to its caller through
 * shared Base fields and MenuList. The constructor creates a SOAP client carrying
 * Base.SecurityCode, clears MenuList and wires the handlers. Load localizes the form, refills the
 * user ID from Base.UserID and blanks the password. The Login handler validates both boxes and
 * calls UserLogin with the trimmed ID; on a non-negative result it stores the ID, password and
 * menu table and closes with OK. Cancel ends the program instead of returning Cancel.
 */
using System;
using System.Windows.Forms;
using COM.Control;
using COM.Library;
using TORNEVIO.ConfigService;
using Message = COM.Control.Message;

namespace TORNEVIO.Default
{
    /// <summary>
    /// 登录窗体
    /// </summary>
    public partial class Login : Base
    {
        #region MemberVariable

        private ConfigService.ConfigService _client = null;
        private SecuritySoapHeader _header = null;

        #endregion

        #region PropertyVariable

        /// <summary>
        /// 登录用户的菜单列表（登录成功后有效）
        /// </summary>
        public S_Menu.P_UserMenuDataTable MenuList { get; set; }

        #endregion

        #region ConstructMethod

        /// <summary>
        /// 构造函数
        /// </summary>
        public Login()
        {
            InitializeComponent();
            FormatVariable();
            RegionEvent();
        }

        #endregion

        #region FormatVariable

        /// <summary>
        /// 格式化变量
        /// </summary>
        private void FormatVariable()
        {
            FormatConfig();

            _header = new SecuritySoapHeader();
            _header.SecurityCode = Base.SecurityCode;

            _client = new ConfigService.ConfigService();
            _client.SecuritySoapHeaderValue = _header;

            // Stays null until a login succeeds, so a caller can't read a stale menu table left by
            // a failed attempt.
            MenuList = null;
        }

        #endregion

        #region RegionEvent

        /// <summary>
        /// 绑定事件
        /// </summary>
        private void RegionEvent()
        {
            Load += new EventHandler(Login_Load);
            btnLogin.Click += new EventHandler(btnLogin_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);
        }

        #endregion

        #region FormatControl

        /// <summary>
        /// 格式化控件
        /// </summary>
        private void FormatControl()
        {
            new LangHelper().SetLanguage(this, AppLang, LangPath);
            txtUserID.Text = Base.UserID;
            txtUserPWD.Text = string.Empty;
        }

        #endregion

        #region ControlEvent

        private void Login_Load(object sender, EventArgs e)
        {
            FormatControl();
        }

        /// <summary>
        /// 登录：成功时保存用户、密码和菜单列表并返回OK
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Clears any earlier result so that validation failures and rejected logins keep the
            // dialog open; only the success branch closes it.
            DialogResult = DialogResult.None;
            // The ID is trimmed, so an ID made only of spaces counts as empty, but the password is
            // used untrimmed.
            if (txtUserID.Text.Trim() == string.Empty)
            {
                (new Message("CHK_EMPTY", "TIT_WARNING", lblUserID.Name)).ShowDialog(this);
                return;
            }
            if (txtUserPWD.Text == string.Empty)
            {
                (new Message("CHK_EMPTY", "TIT_WARNING", lblUserPWD.Name)).ShowDialog(this);
                return;
            }

            S_Menu.P_UserMenuDataTable table = new S_Menu.P_UserMenuDataTable();
            // The table is passed by ref, so the service may replace it; it reaches MenuList only
            // when the login succeeds.
            int? state = _client.UserLogin(txtUserID.Text.Trim(), txtUserPWD.Text, ref table);

            // Null fails both comparisons: 0 or more succeeds, -1 shows CHK_LOGIN, and null falls
            // through to SYS_ERROR.
            if (state >= 0 && state != null)
            {
                Base.UserID = txtUserID.Text.Trim();
                Base.UserPWD = txtUserPWD.Text;
                MenuList = table;
                DialogResult = DialogResult.OK;
            }
            else if (state < 0)
            {
                //用户或密码错误
                (new Message("CHK_LOGIN", "TIT_WARNING", string.Empty)).ShowDialog(this);
            }
            else
            {
                (new Message("SYS_ERROR", "TIT_ERROR", string.Empty)).ShowDialog(this);
            }
        }

        /// <summary>
        /// 取消：结束程序（主窗体会反复显示登录窗体，直到返回OK）
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            ExitApplication();
        }

        #endregion
    }
}
