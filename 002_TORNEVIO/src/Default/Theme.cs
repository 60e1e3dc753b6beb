/*
 * Lists the .ssk skin files in the program's base directory and applies the chosen one to a
 * SkinEngine passed in by the caller. Load fills the list and preselects the engine's current skin
 * file by name. OK writes the full path of the selection back to the engine. With a null engine
 * the list is still shown, and OK changes nothing but still closes with OK.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Sunisoft.IrisSkin;
using COM.Control;
using COM.Library;

namespace TORNEVIO.Default
{
    /// <summary>
    /// 主题窗体：从程序目录的 .ssk 皮肤文件中选择一个交给皮肤引擎
    /// </summary>
    public partial class Theme : Base
    {
        #region MemberVariable

        private SkinEngine _skin = null;

        #endregion

        #region ConstructMethod

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="skin">皮肤引擎，可以为null</param>
        public Theme(SkinEngine skin)
        {
            InitializeComponent();
            FormatVariable(skin);
            RegionEvent();
        }

        #endregion

        #region FormatVariable

        /// <summary>
        /// 格式化变量
        /// </summary>
        private void FormatVariable(SkinEngine skin)
        {
            FormatConfig();
            _skin = skin;
        }

        #endregion

        #region RegionEvent

        /// <summary>
        /// 绑定事件
        /// </summary>
        private void RegionEvent()
        {
            Load += new EventHandler(Theme_Load);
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
            lstSkin.Items.Clear();
            // Only the top level of the base directory is searched, and the list shows file names
            // without their paths.
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.ssk"))
            {
                lstSkin.Items.Add(Path.GetFileName(file));
            }
            if (_skin != null && _skin.SkinFile != null)
            {
                // Matching uses the file name alone, so a current skin loaded from another folder
                // is shown as selected if a file with the same name is listed here.
                lstSkin.SelectedItem = Path.GetFileName(_skin.SkinFile);
            }
        }

        #endregion

        #region ControlEvent

        private void Theme_Load(object sender, EventArgs e)
        {
            FormatControl();
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            if (_skin != null && lstSkin.SelectedItem != null)
            {
                // The list holds names only, so the path is rebuilt from the same base directory
                // the files were read from.
                _skin.SkinFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, lstSkin.SelectedItem.ToString());
            }
            DialogResult = DialogResult.OK;
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #endregion
    }
}
