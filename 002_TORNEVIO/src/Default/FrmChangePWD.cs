/*
 * Changes the signed-in user's password through the configuration web service. The constructor
 * builds the form, creates one SOAP client whose header carries Base.SecurityCode, and then wires
 * the Load and button handlers. Load only applies the language. The OK handler checks that all
 * three boxes are filled and that the new password matches its re-entry, then calls
 * UserSetPassword with Base.UserID. A non-negative result stores the new password in Base.UserPWD
 * and closes with OK; a negative one reports a wrong user or old password, and null reports a
 * system error.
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
    /// 修改当前用户的密码
    /// </summary>
    public partial class FrmChangePWD : Base
    {
        #region MemberVariable

        /// <summary>
        /// Created once in FormatVariable and reused by every OK click; each call sends the
        /// security header attached to it.
        /// </summary>
        private ConfigService.ConfigService _client = null;
        private SecuritySoapHeader _header = null;

        #endregion

        #region ConstructMethod

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmChangePWD()
        {
            InitializeComponent();
            FormatVariable();
            // Must come after InitializeComponent, because it subscribes to btnYes and btnNo,
            // which are null before then.
            RegionEvent();
        }

        /// <summary>
        /// 创建窗体
        /// </summary>
        public static FrmChangePWD Create_FrmChangePWD()
        {
            return new FrmChangePWD();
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
        }

        #endregion

        #region RegionEvent

        /// <summary>
        /// 绑定事件
        /// </summary>
        private void RegionEvent()
        {
            Load += new EventHandler(FrmChangePWD_Load);
            btnYes.Click += new EventHandler(btnYes_Click);
            btnNo.Click += new EventHandler(btnNo_Click);
        }

        #endregion

        #region FormatControl

        /// <summary>
        /// 格式化控件
        /// </summary>
        private void FormatControl()
        {
            new LangHelper().SetLanguage(this, AppLang, LangPath);
        }

        #endregion

        #region ControlEvent

        private void FrmChangePWD_Load(object sender, EventArgs e)
        {
            FormatControl();
        }

        /// <summary>
        /// 确定：检查输入后调用服务修改密码
        /// </summary>
        private void btnYes_Click(object sender, EventArgs e)
        {
            //1.初始检查
            if (txtOldPWD.Text == string.Empty)
            {
                (new Message("CHK_EMPTY", "TIT_WARNING", lblOldPWD.Name)).ShowDialog(this);
                // Each failed check shows a warning naming the empty field's label and returns
                // without setting DialogResult, so the dialog stays open and the service is not
                // called.
                return;
            }
            if (txtNewPWD.Text == string.Empty)
            {
                (new Message("CHK_EMPTY", "TIT_WARNING", lblNewPWD.Name)).ShowDialog(this);
                return;
            }
            if (txtRePWD.Text == string.Empty)
            {
                (new Message("CHK_EMPTY", "TIT_WARNING", lblRePWD.Name)).ShowDialog(this);
                return;
            }
            if (txtNewPWD.Text != txtRePWD.Text)
            {
                (new Message("CHK_PWD", "TIT_WARNING", string.Empty)).ShowDialog(this);
                return;
            }

            //2.调用服务
            int? state = _client.UserSetPassword(Base.UserID, txtOldPWD.Text, txtNewPWD.Text);

            //3.返回判断
            if (state >= 0 && state != null)
            {
                // Lifted comparisons on int? are false when state is null, so null skips the first
                // two branches: 0 or 1 succeeds, -1 shows CHK_LOGIN, and null shows SYS_ERROR.
                // Base.UserPWD changes only after the server has accepted the change.
                Base.UserPWD = txtNewPWD.Text;
                DialogResult = DialogResult.OK;
            }
            else if (state < 0)
            {
                //用户或原密码错误
                (new Message("CHK_LOGIN", "TIT_WARNING", string.Empty)).ShowDialog(this);
            }
            else
            {
                (new Message("SYS_ERROR", "TIT_ERROR", string.Empty)).ShowDialog(this);
            }
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #endregion
    }
}
