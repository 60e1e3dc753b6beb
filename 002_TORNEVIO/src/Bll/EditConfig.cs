/*
 * Lets the logged-in user pick a screen section from a two-level tree and edit, save, delete,
 * submit, clear or preview the program bound to it, with a native editor window hosted inside
 * panEdit. Service calls and the initial list load run on BackgroundWorkers. Their shared DoWork
 * and RunWorkerCompleted handlers choose the operation from the control passed as the argument and
 * the control stored in base.Tag, so each button stores its parameters in its own Tag before
 * starting. Program bytes go to the native editor and preview windows as WM_COPYDATA. Edited bytes
 * come back the same way through WndProc, which writes them into the last row of _dtDetail and
 * sends that table to the service. The Load event must run first, because it creates the service
 * client and the editor window handle that later steps use.
 */
using System; 
using System.Collections.Generic; 
using System.ComponentModel; 
using System.Runtime.InteropServices; 
using System.Windows.Forms; 
using System.Drawing; 
using TORNEVIO.Model; 
using TORNEVIO.Control; 
using TORNEVIO.SendService; 

namespace TORNEVIO.Bll { 
	/// <summary>
	/// Child window whose button states follow the selected section; each place that sets the New,
	/// Upd, Save, Del and Commit buttons also copies Upd's state to the two preview buttons.
	/// </summary>
	public class EditConfig : COM.Control.Child { 
		#region 变量 
		/// <summary>
		/// Standard Win32 message number for WM_COPYDATA; used both to push program bytes to native
		/// windows and, in WndProc, to recognise edited bytes coming back.
		/// </summary>
		private const int WM_COPYDATA = 0x4A; 
		/// <summary>
		/// Mirrors the Win32 copy-data layout field for field, so the sequential order of dwData,
		/// cbData and lpData must not change; cbData must equal the number of bytes at lpData,
		/// since the receiver copies exactly that many.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)] 
		private struct COPYDATASTRUCT { 
			public IntPtr dwData; 
			public int cbData; 
			public IntPtr lpData; 
		} 
		//预览 
		[DllImport("sun_view.dll",CharSet=CharSet.Unicode,CallingConvention=CallingConvention.StdCall)] 
			private static extern int ShowPreviewForm(string advid,int pw,int ph,int pc,int pp,int pcard);//ADVID 
		/// <summary>
		/// Returns the handle of a native show window; btnPreview1_Click stores it in handle1 and
		/// sends the program bytes there.
		/// </summary>
		[DllImport("sun_edshow.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)] 
		private static extern int Createshowform(int languageid,IntPtr apphandle, string path);//ADVID 
		[DllImport("sun_edshow.dll",CharSet=CharSet.Unicode,CallingConvention=CallingConvention.StdCall)] 
			private static extern int ShowDymaticForm(string advid, string tempid,int pw,int ph,int pc,int pp,int pcard);//ADVID 
		/// <summary>
		/// Handle of the last show window created by btnPreview1_Click; zero until that button is
		/// first used.
		/// </summary>
		int handle1 = 0; 
		//sedit 
		[DllImport("sun_sedit.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)] 
		private static extern string ProStartTime(); 
		/// <summary>
		/// ProStartTime and ProEndTime return text that SaveData passes to Convert.ToDateTime, so
		/// it must parse under the current culture or storing the edited program throws.
		/// </summary>
		[DllImport("sun_sedit.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)] 
		private static extern string ProEndTime(); 
		/// <summary>
		/// Creates the embedded editor with panEdit as its parent; the returned handle is kept in
		/// _handle, and FormatEidtControl sends program bytes only when it is nonzero.
		/// </summary>
		[DllImport("sun_sedit.dll",CharSet=CharSet.Unicode,CallingConvention=CallingConvention.StdCall)] 
		private static extern int Createprogramform(int languageid,IntPtr parenthandle, IntPtr apphandle, string path); 
		/// <summary>
		/// Called on FormClosing to release the editor windows created through Createprogramform.
		/// </summary>
		[DllImport("sun_sedit.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)] 
		private static extern int freeallprogramform(); 
		/// <summary>
		/// Receives _strFilter in LoadCompleted; RunLoadData resets that field to an empty string
		/// on every load.
		/// </summary>
		[DllImport("sun_sedit.dll",CharSet=CharSet.Unicode,CallingConvention=CallingConvention.StdCall)] 
		private static extern int GetTextFilter(string filterlist); 
		/// <summary>
		/// Fed in LoadCompleted with the columns of the last auto-fit rule row, in the same order
		/// as these parameters.
		/// </summary>
		[DllImport("sun_sedit.dll",CharSet=CharSet.Unicode,CallingConvention=CallingConvention.StdCall)] 
		private static extern int SetAutotextFit(string fontname,int h,int color,int nbold,int nitalic,int nunderline,int style1,int speed1,int stay1,int style2,int speed2,int stay2); 
		/// <summary>
		/// Empties the embedded editor; called when a node is selected, after a delete, and when a
		/// section has no program to show.
		/// </summary>
		[DllImport("sun_sedit.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)] 
		private static extern int Nullprogramfile(); 
		/// <summary>
		/// Prepares the editor for a program of the given type and size; FormatEidtControl follows
		/// it at once with a WM_COPYDATA message that carries the stored bytes.
		/// </summary>
		[DllImport("sun_sedit.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)] 
		private static extern int OpenProgramfile(int advstyle, string advid, int pw, int ph, int pc, int pp, int pcard);//ADVID 
		/// <summary>
		/// SendMessage does not return until the receiving window has handled the message, which is
		/// why callers can free the copied buffers in a finally block straight after it.
		/// </summary>
		[DllImport("User32.dll", SetLastError = true)] 
		private static extern int SendMessage(int hWnd, int Msg, IntPtr wParam, 
			IntPtr lParam);//发送消息 
		/// <summary>
		/// Starts an empty program in the editor under an existing program id and name; used when a
		/// program row has no DataPackage yet.
		/// </summary>
		[DllImport("sun_sedit.dll",CharSet=CharSet.Unicode,CallingConvention=CallingConvention.StdCall)] 
		private static extern int NewProgramfile(int advstyle, string advid, string advname, int pw, int ph, int pc, int pp, int pcard);//ADVID 
		/// <summary>
		/// btnUpdProgram_Click uses this only when the row has a DataPackage, so it acts on the
		/// program that FormatEidtControl already loaded.
		/// </summary>
		[DllImport("sun_sedit.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)] 
		private static extern int ModifyProgramfile(); 
		/// <summary>
		/// Asked to save under the given program id; edited bytes that reach this window as
		/// WM_COPYDATA are stored by SaveData.
		/// </summary>
		[DllImport("sun_sedit.dll",CharSet=CharSet.Unicode,CallingConvention=CallingConvention.StdCall)] 
		private static extern int SaveProgramfile(string advid); 
		/// <summary>
		/// SaveData takes the program name from the editor through this call rather than from the
		/// tree.
		/// </summary>
		[DllImport("sun_sedit.dll",CharSet=CharSet.Unicode,CallingConvention=CallingConvention.StdCall)] 
		private static extern string Programfilename(); 
		/// <summary>
		/// Created in EditConfig_Load with the security header attached; the Bll service calls go
		/// through it, while the SQL queries in RunLoadData use a separate SendService instance.
		/// </summary>
		private TORNEVIO.BllService.BllService _client; 
		private TORNEVIO.BllService.SecuritySoapHeader _header; 
		/// <summary>
		/// While true, trvType_AfterSelect returns at once; btnLoadProgram_Click keeps it set for
		/// the whole modal load so that node creation does not start detail loads.
		/// </summary>
		private bool isEvent; 
		/// <summary>
		/// One row per screen and section the user may edit, keyed by ScreenID and SectionID;
		/// BeforeExpand builds a screen's children from it.
		/// </summary>
		private TORNEVIO.BllService.R_SectionUser.R_SectionSubmitDataTable _dtView; 
		private string _strFilter; 
		/// <summary>
		/// Auto-fit rules from the service; LoadCompleted applies only the last row.
		/// </summary>
		private TORNEVIO.BllService.M_AutoFitRule.M_AutoFitRuleDataTable _dtAuto; 
		/// <summary>
		/// First _dtView row of each screen, built by ConvertData; the load progress loop walks it
		/// to create one screen node with one child each.
		/// </summary>
		private TORNEVIO.BllService.R_SectionUser.R_SectionSubmitDataTable _dtTemp; 
		/// <summary>
		/// Program rows for the selected section; the code reads only the last row, so the methods
		/// that index Count - 1 expect at least one row.
		/// </summary>
		private TORNEVIO.BllService.M_Program.M_ProgramDataTable _dtDetail; 
		/// <summary>
		/// Audit state of the selected program, filled by reference by the service; set to 99
		/// before each detail load and shown in cmbAuditState by LoadCompleted.
		/// </summary>
		private int _auditState; 
		/// <summary>
		/// Nodes matched by the last search, and the position btnNext_Click selects next.
		/// </summary>
		private List<TreeNode> _SearchList; 
		private int _SearchIndex; 
		/// <summary>
		/// Editor window handle from Createprogramform; FormatEidtControl sends WM_COPYDATA to it.
		/// </summary>
		private int _handle; 
		#endregion

		#region 构造 
		public EditConfig() { 
			// Controls must exist before RegionEvent attaches handlers to them.
			InitializeComponent(); 
			RegionEvent(); 
		} 

		/// <summary> 
		/// 初始化当前窗口事件。 
		/// </summary> 
		private void RegionEvent() { 
			// All event handlers are attached here in code; the designer section attaches none.
			this.Load += new EventHandler(EditConfig_Load); 
			this.FormClosing += new FormClosingEventHandler(EditConfig_FormClosing); 
			this.btnLoadProgram.Click += new EventHandler(btnLoadProgram_Click); 
			this.trvType.AfterSelect += new TreeViewEventHandler(trvType_AfterSelect); 
			this.trvType.BeforeExpand += new TreeViewCancelEventHandler(trvType_BeforeExpand); 
			this.trvType.AfterExpand += new TreeViewEventHandler(this.trvType_AfterExpand); 
			this.btnAddProgram.Click += new EventHandler(btnAddProgram_Click); 
			this.btnNewProgram.Click += new EventHandler(btnNewProgram_Click); 
			this.btnUpdProgram.Click += new EventHandler(btnUpdProgram_Click); 
			this.btnSavProgram.Click += new EventHandler(btnSavProgram_Click); 
			this.btnDelProgram.Click += new EventHandler(btnDelProgram_Click); 
			this.btnCommit.Click += new EventHandler(btnCommit_Click); 
			this.btnClear.Click += new EventHandler(btnClear_Click); 
			this.btnSearch.Click += new EventHandler(btnSearch_Click); 
			this.btnNext.Click += new EventHandler(btnNext_Click); 
			this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click); 
			this.btnPreview1.Click += new System.EventHandler(this.btnPreview1_Click); 
		} 
		#endregion

		#region EditConfig_Load 
		/// <summary> 
		/// 处理EditConfig.load事件。 
		/// </summary> 
		private void EditConfig_Load(object sender, EventArgs e) { 
			// The header has to be attached before any call, since each service request carries
			// this security code.
			this._header = new TORNEVIO.BllService.SecuritySoapHeader(); 
			this._header.SecurityCode = COM.Control.Base.SecurityCode; 
			this._client = new TORNEVIO.BllService.BllService(); 
			this._client.SecuritySoapHeaderValue = this._header; 
			// FormatControl runs after the client exists and creates the editor window, so the
			// order in this handler matters for every later step.
			FormatControl(); 
		} 
		#endregion

		#region EditConfig_FormClosing 
		/// <summary> 
		/// 关闭窗口释放资源。 
		/// </summary> 
		private void EditConfig_FormClosing(object sender, FormClosingEventArgs e) { 
			freeallprogramform(); 
		} 
		#endregion

		#region 格式化控件样式 
		/// <summary> 
		/// 格式化控件样式。 
		/// </summary> 
		private void FormatControl() { 
			// Language resources are applied first; the English branch then replaces the
			// designer's Chinese combo items with English ones in the same order, so index 0 keeps
			// meaning the same choice.
			new COM.Library.LangHelper().SetLanguage(this, COM.Control.Base.AppLang, COM.Control.Base.LangPath); 
			if(COM.Control.Base.AppLang == "EN") { 
				// Language id 1 for English and 2 otherwise; panEdit's handle makes the editor a
				// child of that panel, and this form's handle is passed as the application window.
				this._handle = Createprogramform(1, this.panEdit.Handle, this.Handle, AppDomain.CurrentDomain.BaseDirectory); 
				this.cmbEnum.Items.Clear(); 
				this.cmbEnum.Items.AddRange(new object[] { "empty", "not empty" }); 
				this.cmbType.Items.Clear(); 
				this.cmbType.Items.AddRange(new object[] { "screen", "section" }); 
			} 
			else { 
				this._handle = Createprogramform(2, this.panEdit.Handle, this.Handle, AppDomain.CurrentDomain.BaseDirectory); 
			} 
			// Index 0 of cmbEnum selects the mode that hides sections already holding a program;
			// index 0 of cmbType searches screens.
			this.cmbEnum.SelectedIndex = 0; 
			this.cmbType.SelectedIndex = 0; 
			// Nothing is selected yet, so every edit button starts disabled and the preview
			// buttons copy Upd's disabled state.
			this.btnNewProgram.Enabled = false;
			this.btnUpdProgram.Enabled = false; 
			this.btnSavProgram.Enabled = false; 
			this.btnDelProgram.Enabled = false; 
			this.btnCommit.Enabled = false;
			this.btnPreview.Enabled = this.btnUpdProgram.Enabled;
			this.btnPreview1.Enabled = this.btnUpdProgram.Enabled;
			// The audit list is bound once here and stays disabled; it only displays the value set
			// by LoadCompleted and CommitCompleted.
			FormatComboBoxControl(this.cmbAuditState, ScreenInfo.GetAuditState(COM.Control.Base.AppLang)); 
			this.cmbAuditState.Enabled = false; 
			// Image 0 is the default for nodes whose own index is unset.
			this.trvType.ImageList = this.imgDefault; 
			this.trvType.ImageIndex = 0; 
			this.trvType.SelectedImageIndex = 0; 
			this.trvType.Nodes.Clear(); 
			this.tlsDefault.Focus(); 
		} 
		#endregion

		#region 格式化ComboBox控件 
		/// <summary>
		/// Clears DataSource before changing DisplayMember and ValueMember so the old list is not
		/// rebound under the new member names, then binds view and selects its first item; an empty
		/// view makes SelectedIndex = 0 throw ArgumentOutOfRangeException.
		/// </summary>
		private void FormatComboBoxControl(ComboBox sender, List<EnumInfo> view) { 
			sender.DataSource=null; 
			sender.DisplayMember = "Message"; 
			sender.ValueMember = "Index"; 
			sender.DataSource = view; 
			sender.SelectedIndex = 0; 
		} 
		#endregion
		#region 加载列表数据 
		/// <summary>
		/// Starts the full list load: the progress dialog holds the worker, base.Tag holds the
		/// dialog so ProgressChanged and RunWorkerCompleted can reach it, and the chosen mode goes
		/// into btnLoadProgram.Tag so RunLoadData reads a stored value instead of the combo box.
		/// </summary>
		private void btnLoadProgram_Click(object sender, EventArgs e) { 
			this.trvType.Nodes.Clear(); 
			System.ComponentModel.BackgroundWorker backgroundWorker = new System.ComponentModel.BackgroundWorker(); 
			FormatRunObject(ref backgroundWorker, true, true); 
			fProgress fProgress = new fProgress(); 
			fProgress.CurrentRunObject = backgroundWorker; 
			fProgress.CancelRun += new TORNEVIO.Control.fProgress.CancelRunHandler(this.Progress_CancelRun); 
			// bool0 is true for cmbEnum index 0, which RunLoadData turns into repetTag 1.
			bool bool0 = false; 
			if(this.cmbEnum.SelectedIndex == 0) { 
				bool0 = true; 
			} 
			else { 
				bool0 = false; 
			} 
			base.Tag = fProgress; 
			btnLoadProgram.Tag = bool0;
			isEvent = true; 
			// sender is btnLoadProgram, the value that BackgroundWorkerObject_DoWork and
			// ProgressChanged compare against.
			backgroundWorker.RunWorkerAsync(sender); 
			// ShowDialog blocks here until LoadCompleted closes the dialog, so isEvent stays true
			// while the tree is filled, and the selection is reset only afterwards.
			fProgress.ShowDialog(this); 
			this.trvType.SelectedNode = null; 
			isEvent = false; 
		} 
		/// <summary> 
		/// 转换为 SQL 字符串常量内容。 
		/// </summary> 
		private static string SqlText(object value) { 
			// Doubles each single quote so the value can sit inside a quoted SQL literal, for
			// example O'Neil becomes O''Neil; a null value gives an empty string.
			return Convert.ToString(value).Replace("'", "''"); 
		} 
		/// <summary> 
		/// 执行加载数据。 
		/// </summary> 
		private void RunLoadData(DoWorkEventArgs e) { 
			// Runs on the worker thread and reads stored Tag values instead of control state; it
			// rebuilds _dtView from two queries and then reports one progress step per screen.
			this._dtView = new TORNEVIO.BllService.R_SectionUser.R_SectionSubmitDataTable(); 
			this._strFilter = string.Empty; 
			bool bool0 = Convert.ToBoolean (btnLoadProgram.Tag); 
			// repetTag 1 drops sections that already have a program, leaving only free ones;
			// repetTag 0 fills sections with their program data and then drops those without one.
			int repetTag = -1; 
			if(bool0) { 
				repetTag = 1; 
			} else { 
				repetTag = 0; 
			} 
			string strError = string.Empty; 
			SendService.SendService ss = new TORNEVIO.SendService.SendService(); 
			System.Data.DataSet ds0 = ss.ExceSQL("select A.ScreenID AS ScreenID,A.SectionID_Start AS SectionID_Start,A.SectionID_End AS SectionID_End,B.ScreenName AS ScreenName,B.Width AS Width,B.Height AS Height,B.ScreenType AS ScreenType,B.DeviceType AS DeviceType from R_SectionFieldUser A,M_Screen B where UserID='" + SqlText(LoginUserID) + "' and A.ScreenID=B.ScreenID order by ScreenID,SectionID_Start", ref strError); 
			// A null data set means the query failed; the method returns normally, so
			// RunWorkerCompleted still reaches LoadCompleted, which closes the progress dialog.
			if(ds0 == null) { 
				MessageBox.Show(strError); 
				return; 
			} 
			System.Data.DataSet ds1 = ss.ExceSQL("select A.ScreenID AS ScreenID,A.SectionID AS SectionID,B.ProgramID AS ProgramID,B.ProgramName AS ProgramName,B.TypeA AS TypeA,C.Width AS Width,C.Height AS Height,C.ScreenType AS ScreenType,C.DeviceType AS DeviceType from  R_ScreenProgram A,M_Program B,M_Screen C where B.SubmitUser='" + SqlText(LoginUserID) + "' and A.ProgramID=B.ProgramID and A.ScreenID=C.ScreenID order by A.ScreenID,A.SectionID", ref strError); 
			if(ds1 == null) { 
				MessageBox.Show(strError); 
				return; 
			} 
			// Each assigned range is expanded into one row per section, for example start 2 and
			// end 4 gives sections 2, 3 and 4 of that screen; ProgramName and TypeA start as
			// DBNull so a row without a program can be told apart later.
			foreach (System.Data.DataRow dr0 in ds0.Tables[0].Rows) { 
				int screenId = (int)dr0["ScreenID"]; 
				int startIndex = (int)dr0["SectionID_Start"]; 
				int endIndex = (int)dr0["SectionID_End"]; 
				for (int i = startIndex; i <= endIndex; i++) { 
					TORNEVIO.BllService.R_SectionUser.R_SectionSubmitRow row 
						= this._dtView.AddR_SectionSubmitRow(screenId, i, dr0["ScreenName"].ToString() 
						, (int)dr0["Width"], (int)dr0["Height"], (int)dr0["ScreenType"], (int)dr0["DeviceType"], string.Empty, 0); 
					row["ProgramName"] = DBNull.Value; 
					row["TypeA"] = DBNull.Value; 
				} 
			} 
			// Program rows are matched on screen and section; a program on a section outside the
			// user's ranges finds no row and is ignored.
			foreach (System.Data.DataRow dr1 in ds1.Tables[0].Rows) { 
				TORNEVIO.BllService.R_SectionUser.R_SectionSubmitRow row 
					= this._dtView.FindByScreenIDSectionID((int)dr1["ScreenID"], (int)dr1["SectionID"]); 
				if(row != null) { 
					// Rows added in this method are still in the Added state, and Delete on such a
					// row removes it from the table at once.
					if(repetTag == 1) { 
						row.Delete();	//程序员要求屏占用的显示节目段不显示 
					} else { 
						row.ProgramName = dr1["ProgramName"].ToString(); 
						row.Width = (int)dr1["Width"]; 
						row.Height = (int)dr1["Height"]; 
						row.ScreenType = (int)dr1["ScreenType"]; 
						row.DeviceType = (int)dr1["DeviceType"]; 
						// A TypeA that cannot be parsed is skipped and stays DBNull, which later
						// shows the no-program image 6.
						try { 
							if (!dr1["TypeA"].Equals(DBNull.Value)) { 
								row.TypeA = int.Parse(dr1["TypeA"].ToString()); 
							} 
						} 
						catch { 
						} 
					} 
				} 
			} 
			//屏幕选择没有节目的节目段时，会显示无节目的节目段 
			if (repetTag == 0) {
				////页面只显示有节目的节目段 如果节目名字为空行删除 
				for (int i = 0; i < this._dtView.Rows.Count; ) {
					// i advances only when a row is kept, because deleting an Added row moves the
					// next row into index i; with rows [no name, named], the first is deleted, the
					// named row becomes index 0 and is kept.
					TORNEVIO.BllService.R_SectionUser.R_SectionSubmitRow srow =
						(TORNEVIO.BllService.R_SectionUser.R_SectionSubmitRow)this._dtView.Rows[i];
					if (srow.IsProgramNameNull()) {
						srow.Delete();
					} else {
						i++;
					}
				}
				//节目名字不为空行不删除 
			}
			ds0.Dispose(); 
			ds1.Dispose(); 
			this._dtAuto = new TORNEVIO.BllService.M_AutoFitRule.M_AutoFitRuleDataTable(); 
			// A negative result cancels the worker; RunWorkerCompleted does not check Cancelled,
			// so LoadCompleted still runs and closes the dialog.
			if(this._client.AutoConfigGetAutoFitRule(COM.Control.Base.UserID, COM.Control.Base.UserPWD, ref this._dtAuto)<0) { 
				e.Cancel = true; 
				return; 
			} 
			// Only the first section of each screen goes into _dtTemp, so the progress loop
			// creates one node per screen.
			this._dtTemp = ConvertData(this._dtView); 
			(base.Tag as fProgress).CurrentRunObject.ReportProgress(0, null); 
			// The worker only reports progress; nodes are created on the UI thread in
			// ProgressChanged, because controls must not be touched from the worker thread.
			if(this._dtTemp.Count>0) { 
				for(int i = 0; i < this._dtTemp.Count; i++) { 
					// A cancel from the progress dialog is noticed here once per screen.
					if((base.Tag as fProgress).CurrentRunObject.CancellationPending) { 
						e.Cancel = true; 
						return; 
					} 
					// Percentage of screens done, scaled by CurrentMax; with CurrentMax 100 and
					// four screens the steps are 25, 50, 75 and 100, and reaching 100 on the last
					// one switches the bar to Blocks.
					int cp = Convert.ToInt32((float)((i+1) * Convert.ToInt32((base.Tag as fProgress).CurrentMax)) / (float)this._dtTemp.Count); 
					// index, total and the original argument travel in UserState so
					// ProgressChanged can tell that this report belongs to the load.
					object[] ot = new object[] { i, this._dtTemp.Count,e.Argument}; 
					(base.Tag as fProgress).CurrentRunObject.ReportProgress(cp, ot); 
					// Each screen adds a 100 ms pause, so twenty screens take at least two
					// seconds.
					System.Threading.Thread.Sleep(100); 
				} 
			} 
		} 
		#region 转换数据 
		/// <summary>
		/// Returns a new table holding the first row of each ScreenID in input order, copied column
		/// by column; for rows (1,1), (1,2), (2,5) it returns (1,1) and (2,5). Each row is
		/// compared, by ScreenID text, against every row kept so far.
		/// </summary>
		private TORNEVIO.BllService.R_SectionUser.R_SectionSubmitDataTable ConvertData(TORNEVIO.BllService.R_SectionUser.R_SectionSubmitDataTable dtMaster) { 
			TORNEVIO.BllService.R_SectionUser.R_SectionSubmitDataTable dt = new TORNEVIO.BllService.R_SectionUser.R_SectionSubmitDataTable(); 
			foreach (TORNEVIO.BllService.R_SectionUser.R_SectionSubmitRow dr in dtMaster.Rows) { 
				// The first row is always copied, since there is nothing yet to compare it with.
				if (dt.Rows.Count <= 0) { 
					object[] newValue = new object[dtMaster.Columns.Count]; 
					for (int i = 0; i < dtMaster.Columns.Count; i++) { 
						newValue[i] = dr[i]; 
					} 
					dt.Rows.Add(newValue); 
				} else if (dt.Rows.Count > 0) { 
					bool curFoundTag = false; 
					for (int i = 0; i < dt.Rows.Count; i++) { 
						if (dr.ScreenID.ToString() 
							== dt.Rows[i]["ScreenID"].ToString()) { 
							curFoundTag = true; 
							break; 
						} 
					} 
					if (!curFoundTag) { 
						object[] newValue = new object[dtMaster.Columns.Count]; 
						for (int i = 0; i < dtMaster.Columns.Count; i++) { 
							newValue[i] = dr[i]; 
						} 
						dt.Rows.Add(newValue); 
					} 
				} 
			} 
			return dt; 
		} 
		#endregion
		/// <summary> 
		/// 展现 TreeView。 
		/// </summary> 
		private void ShowTreeViewNodeA(int index) { 
			// Called on the UI thread for each progress step: finds or creates the screen node
			// named by ScreenID, then the section node named ScreenID-SectionID under it, using
			// the _dtTemp row at index.
			if(this._dtTemp == null) { return;} 
			if(this._dtTemp.Rows.Count<=0) { return; } 
			TreeNode tnParent = null; 
			// Find searches the whole tree by key; when several nodes match, the last one is used.
			TreeNode[] ts0 = this.trvType.Nodes.Find(this._dtTemp[index].ScreenID.ToString(), true); 
			if(ts0.Length<=0) { 
				tnParent = new TreeNode(); 
				tnParent.Name = this._dtTemp[index].ScreenID.ToString(); 
				tnParent.Text = this._dtTemp[index].ScreenName; 
				tnParent.Tag = this._dtTemp[index]; 
				tnParent.ImageIndex = 1; 
				tnParent.SelectedImageIndex = tnParent.ImageIndex; 
				this.trvType.Nodes.Add(tnParent); 
			} 
			else { 
				ts0[ts0.Length - 1].Text = this._dtTemp[index].ScreenName; 
				ts0[ts0.Length - 1].Tag = this._dtTemp[index]; 
				ts0[ts0.Length - 1].ImageIndex = 1; 
				ts0[ts0.Length - 1].SelectedImageIndex = ts0[ts0.Length - 1].ImageIndex; 
				tnParent = ts0[ts0.Length - 1]; 
			} 
			// Section keys look like 3-7 for screen 3, section 7, and the text is 7, or 7-name
			// when a program name is present.
			ts0 = this.trvType.Nodes.Find(string.Format("{0}-{1}", 
				this._dtTemp[index].ScreenID, this._dtTemp[index].SectionID), true); 
			if(ts0.Length<=0) { 
				TreeNode tnChild = new TreeNode(); 
				tnChild.Name = string.Format("{0}-{1}", this._dtTemp[index].ScreenID, this._dtTemp[index].SectionID); 
				tnChild.Text = this._dtTemp[index].SectionID.ToString(); 
				if (!this._dtTemp[index].IsProgramNameNull()) { 
					tnChild.Text = string.Format("{0}-{1}", 
						this._dtTemp[index].SectionID, this._dtTemp[index].ProgramName); 
				} 
				tnChild.Tag = this._dtTemp[index]; 
				// Image choice: no TypeA gives 6, TypeA 0 gives 3, 1 gives 4 and 2 gives 5; any
				// other value leaves the node index unset, so the tree's default image 0 is shown.
				if (this._dtTemp[index].IsTypeANull()) { 
					tnChild.ImageIndex = 6;          //没有节目的节目段默认显示格式 
				} else if (this._dtTemp[index].TypeA == 0) { 
					tnChild.ImageIndex = 3; 
				} else if (this._dtTemp[index].TypeA == 1) { 
					tnChild.ImageIndex = 4; 
				} else if (this._dtTemp[index].TypeA == 2) { 
					tnChild.ImageIndex = 5; 
				}
				tnChild.SelectedImageIndex = tnChild.ImageIndex; 
				tnParent.Nodes.Add(tnChild); 
			} else { 
				// An existing section node is relabelled and gets image 1, the same image as a
				// screen node, instead of its TypeA image.
				ts0[ts0.Length - 1].Text = this._dtTemp[index].SectionID.ToString(); 
				if(!this._dtTemp[index].IsProgramNameNull()) { ts0[ts0.Length - 1].Text = string.Format("{0}-{1}", this._dtTemp[index].SectionID, this._dtTemp[index].ProgramName); } 
				ts0[ts0.Length - 1].Tag = this._dtTemp[index]; 
				ts0[ts0.Length - 1].ImageIndex = 1; 
				ts0[ts0.Length - 1].SelectedImageIndex = ts0[ts0.Length - 1].ImageIndex; 
			} 
		} 
		/// <summary> 
		/// 后台显示数据更改。 
		/// </summary> 
		private void RunLoadDataChanged(int current, int index, int total) { 
			(base.Tag as fProgress).CurrentTotal = string.Format("{0}/{1}", (index+1), total); 
			(base.Tag as fProgress).CurrentProgress = string.Format("{0}%", current); 
			// Switches to Blocks only on the last screen at 100 percent; with four screens the
			// final call shows 4/4 and 100%.
			if((index+1)==total && current == 100) { 
				(base.Tag as fProgress).CurrentStyle = ProgressBarStyle.Blocks; 
			} 
			ShowTreeViewNodeA(index); 
		} 
		/// <summary> 
		/// 展现 TreeView。 
		/// </summary> 
		private void ShowTreeViewNode(int index) { 
			// Same node building as ShowTreeViewNodeA, but reads the _dtView row at index, which
			// covers every section rather than one per screen.
			if(this._dtView == null) { return;} 
			if(this._dtView.Rows.Count<=0) { return; } 
			TreeNode tnParent = null; 
			TreeNode[] ts0 = this.trvType.Nodes.Find(this._dtView[index].ScreenID.ToString(), true); 
			if(ts0.Length<=0) { 
				tnParent = new TreeNode(); 
				tnParent.Name = this._dtView[index].ScreenID.ToString(); 
				tnParent.Text = this._dtView[index].ScreenName; 
				tnParent.Tag = this._dtView[index]; 
				tnParent.ImageIndex = 1; 
				tnParent.SelectedImageIndex = tnParent.ImageIndex; 
				this.trvType.Nodes.Add(tnParent); 
			} 
			else { 
				ts0[ts0.Length - 1].Text = this._dtView[index].ScreenName; 
				ts0[ts0.Length - 1].Tag = this._dtView[index]; 
				ts0[ts0.Length - 1].ImageIndex =1; 
				ts0[ts0.Length - 1].SelectedImageIndex = ts0[ts0.Length-1].ImageIndex; 
				tnParent = ts0[ts0.Length - 1]; 
			} 
			ts0 = this.trvType.Nodes.Find(string.Format("{0}-{1}", 
				this._dtView[index].ScreenID, this._dtView[index].SectionID), true); 
			if(ts0.Length<=0) { 
				TreeNode tnChild = new TreeNode(); 
				tnChild.Name = string.Format("{0}-{1}", this._dtView[index].ScreenID, this._dtView[index].SectionID); 
				tnChild.Text = this._dtView[index].SectionID.ToString(); 
				if(!this._dtView[index].IsProgramNameNull()) {tnChild.Text = string.Format("{0}-{1}", this._dtView[index].SectionID, this._dtView[index].ProgramName);} 
				tnChild.Tag = this._dtView[index]; 
				if (this._dtView[index].IsTypeANull()) { 
					tnChild.ImageIndex = 6;          //没有节目的节目段默认显示格式 
				} else if(this._dtView[index].TypeA == 0) { 
					tnChild.ImageIndex = 3; 
				} else if(this._dtView[index].TypeA == 1) { 
					tnChild.ImageIndex = 4; 
				} else if(this._dtView[index].TypeA == 2) { 
					tnChild.ImageIndex = 5; 
				} 
				tnChild.SelectedImageIndex = tnChild.ImageIndex; 
				tnParent.Nodes.Add(tnChild); 
			} 
			else { 
				ts0[ts0.Length - 1].Text = this._dtView[index].SectionID.ToString(); 
				if(!this._dtView[index].IsProgramNameNull()) { ts0[ts0.Length - 1].Text = string.Format("{0}-{1}", this._dtView[index].SectionID, this._dtView[index].ProgramName); } 
				ts0[ts0.Length - 1].Tag = this._dtView[index]; 
				ts0[ts0.Length - 1].ImageIndex = 1; 
				ts0[ts0.Length - 1].SelectedImageIndex = ts0[ts0.Length-1].ImageIndex; 
			} 
		} 
		/// <summary> 
		/// 加载后台数据完成。 
		/// </summary> 
		private void LoadCompleted() { 
			// Runs after both the full load (Tag is the progress dialog) and a section detail load
			// (Tag is trvType); only the first closes a dialog, and both then reapply the audit
			// state, text filter and auto-fit rule before FormatEidtControl sets the buttons.
			if(base.Tag != null) { 
				if(base.Tag is TORNEVIO.Control.fProgress) { 
					(base.Tag as TORNEVIO.Control.fProgress).Close(); 
				} 
				this.cmbAuditState.SelectedValue = this._auditState; 
				GetTextFilter(this._strFilter); 
				// Only the last auto-fit rule row is applied; with no rows the editor keeps its
				// current settings.
				if(this._dtAuto!=null && this._dtAuto.Rows.Count>0) { 
					TORNEVIO.BllService.M_AutoFitRule.M_AutoFitRuleRow dr=this._dtAuto.Rows[this._dtAuto.Rows.Count-1] as TORNEVIO.BllService.M_AutoFitRule.M_AutoFitRuleRow; 
					SetAutotextFit(dr.rule_font,dr.rule_height,dr.rule_color,dr.rule_fontbold,dr.rule_fontitalic,dr.rule_fontunderline,dr.rule_style1,dr.rule_speed1,dr.rule_stay1,dr.rule_style2,dr.rule_speed2,dr.rule_stay2); 
				} 
			} 
			FormatEidtControl(); 

		} 
		/// <summary>
		/// Loads the last _dtDetail row into the editor and sets the buttons: bOk turns true when
		/// the editor exists and the row has a TypeA, which gives the Upd, Del and Commit state;
		/// otherwise only New is enabled and the editor is emptied. The guards leave the buttons
		/// unchanged when no section node or detail table is present.
		/// </summary>
		private void FormatEidtControl() { 
			if(this.trvType.Nodes.Count<=0) { return; } 
			if(this.trvType.SelectedNode==null) { return; } 
			if(this.trvType.SelectedNode.Level <= 0) { return; } 
			if(this._dtDetail==null) { return; } 
			bool bOk = false; 
			if(this._handle != 0 && this._dtDetail.Count > 0) { 
				TORNEVIO.BllService.M_Program.M_ProgramRow dr = this._dtDetail[this._dtDetail.Count - 1]; 
				if(!dr.IsTypeANull()) { 
					// A program type with no stored bytes still counts as a program for the
					// buttons, but only an empty editor is shown.
					if (dr.IsDataPackageNull()) { 
						Nullprogramfile();//列表里有展示，检取无节目信息宽高错误 
					}else{ 
					// Width and height come from the selected section row, not from the program
					// row, so the editor opens at the section's size.
					int width = (this.trvType.SelectedNode.Tag as TORNEVIO.BllService.R_SectionUser.R_SectionSubmitRow).Width; 
					int height = (this.trvType.SelectedNode.Tag as TORNEVIO.BllService.R_SectionUser.R_SectionSubmitRow).Height; 
					OpenProgramfile(dr.TypeA, dr.ProgramID.ToString(),  
						width, 
						height, dr.ScreenType,1, dr.DeviceType); 
					byte[] data = dr.DataPackage; 
					COPYDATASTRUCT cds; 
					// The dwData tag 100 travels with the bytes; cbData tells the receiver how
					// many bytes to read from lpData.
					cds.dwData = new IntPtr(100); 
					cds.cbData = data.Length; 
					cds.lpData = Marshal.AllocHGlobal(data.Length); 
					Marshal.Copy(data, 0, cds.lpData, data.Length); 
					IntPtr p1 = Marshal.AllocHGlobal(Marshal.SizeOf(cds)); 
					Marshal.StructureToPtr(cds, p1, true); 
					try { 
						// The buffers are freed in finally once SendMessage returns, which happens
						// only after the editor has handled the message.
						SendMessage(this._handle, WM_COPYDATA, IntPtr.Zero, p1); 
					} finally { 
						Marshal.FreeHGlobal(cds.lpData); 
						Marshal.DestroyStructure(p1, typeof(COPYDATASTRUCT)); 
						Marshal.FreeHGlobal(p1); 
					} 
				} 
					bOk = true; 
				} 
			} 
			if(bOk) { 
				this.btnNewProgram.Enabled = false; 
				this.btnUpdProgram.Enabled = true; 
				this.btnSavProgram.Enabled = false; 
				this.btnDelProgram.Enabled = true; 
				this.btnCommit.Enabled = true; 
			} else { 
				this.btnNewProgram.Enabled = true; 
				this.btnUpdProgram.Enabled = false; 
				this.btnSavProgram.Enabled = false; 
				this.btnDelProgram.Enabled = false; 
				this.btnCommit.Enabled = false; 
				Nullprogramfile(); 
			} 
			// The preview buttons follow Upd, so previewing is possible only while a stored
			// program is shown and not being edited.
			this.btnPreview.Enabled = this.btnUpdProgram.Enabled;
			this.btnPreview1.Enabled = this.btnUpdProgram.Enabled;
			// Re-enables the tree and toolbar that NewProgramCompleted and btnUpdProgram_Click
			// disable while a program is being edited.
			this.trvType.Enabled = true; 
			this.tlsDefault.Enabled = true; 
		}
		#endregion
		#region 属性子节点 
		/// <summary> 
		/// 展开之前操作。 
		/// </summary> 
		private void trvType_BeforeExpand(object sender, TreeViewCancelEventArgs e) { 
			// Rebuilds a screen's children from _dtView each time it expands, replacing the single
			// child made during the load, so that all sections appear; the node's Tag supplies the
			// ScreenID.
			if(e.Node.Tag == null) { return; } 
			if(this._dtView == null) { return; } 
			if(this._dtView.Count <= 0) { return; } 
			e.Node.Nodes.Clear(); 
			TORNEVIO.BllService.R_SectionUser.R_SectionSubmitRow dr = e.Node.Tag as TORNEVIO.BllService.R_SectionUser.R_SectionSubmitRow; 
			int sid = dr.ScreenID; 
			// Children follow _dtView order, and their Tag holds the _dtView row, which later
			// handlers read for size, screen and section.
			foreach(TORNEVIO.BllService.R_SectionUser.R_SectionSubmitRow drNode in this._dtView) { 
				if(drNode.ScreenID == sid) { 
					TreeNode tNode = new TreeNode(); 
					tNode.Name = string.Format("{0}-{1}", drNode.ScreenID, drNode.SectionID); 
					tNode.Text = drNode.SectionID.ToString(); 
					if(!drNode.IsProgramNameNull()) { tNode.Text = string.Format("{0}-{1}", 
						drNode.SectionID, drNode.ProgramName); } 
					tNode.Tag = drNode; 
					if (drNode.IsTypeANull()) {
						tNode.ImageIndex = 6;          //没有节目的节目段默认显示格式 
					} else if (drNode.TypeA == 0) { 
						tNode.ImageIndex = 3; 
						} else if(drNode.TypeA == 1) { 
						tNode.ImageIndex = 4; 
						} else if(drNode.TypeA == 2) { 
						tNode.ImageIndex = 5; 
					} 
					tNode.SelectedImageIndex = tNode.ImageIndex; 
					e.Node.Nodes.Add(tNode); 
				} 
			} 
		} 
		/// <summary> 
		/// 展开之后始终只显示一个屏幕分组下的节目。 
		/// </summary> 
		private void trvType_AfterExpand(object sender, TreeViewEventArgs e) { 
			// Collapses every other top-level node so only one screen stays open; nodes are
			// compared by Name, which is the ScreenID.
			foreach(TreeNode dr in this.trvType.Nodes) { 
				if(dr.Name != e.Node.Name) { 
					dr.Collapse(); 
				} 
			} 
		} 
		/// <summary> 
		/// 节点选择发生改变， 
		/// </summary> 
		private void trvType_AfterSelect(object sender, TreeViewEventArgs e) { 
			// Ignored while isEvent is set. Otherwise the editor and detail table are reset first
			// so the previous section's program cannot stay visible, with 99 standing in until the
			// service returns the real state; a level 1 node then starts a detail load.
			if(isEvent) { return; } 
			if(this.trvType.Nodes.Count <= 0) { return; } 
			Nullprogramfile(); 
			this._dtDetail = new TORNEVIO.BllService.M_Program.M_ProgramDataTable(); 
			this._auditState = 99; 
			// A screen node has no program, so every edit and preview button is disabled.
			if(e.Node.Level == 0) { 
				this.btnNewProgram.Enabled = false; 
				this.btnUpdProgram.Enabled = false; 
				this.btnSavProgram.Enabled = false; 
				this.btnDelProgram.Enabled = false; 
				this.btnCommit.Enabled = false; 
				this.btnPreview.Enabled = this.btnUpdProgram.Enabled;
				this.btnPreview1.Enabled = this.btnUpdProgram.Enabled;
				return; 
			} 
			else if(e.Node.Level == 1) { 
				// The section number is the node key minus its parent's key and dash, for example
				// 3-7 minus 3- gives 7.
				int sectionId = Convert.ToInt32(e.Node.Name.Replace(string.Format("{0}-", e.Node.Parent.Name), string.Empty)); 
				System.ComponentModel.BackgroundWorker backgroundWorker = new System.ComponentModel.BackgroundWorker(); 
				FormatRunObject(ref backgroundWorker, true, true); 
				// base.Tag and the worker argument are both trvType, which routes DoWork to
				// RunLoadDetail and completion to LoadCompleted; the tree's own Tag carries the
				// screen key and section number.
				base.Tag = sender; 
				this.trvType.Tag = new object[] { e.Node.Parent.Name, sectionId };
				isEvent = true; 
				backgroundWorker.RunWorkerAsync(sender); 
				isEvent = false; 
			} 
		} 
		/// <summary> 
		/// 获取节目段数据。 
		/// </summary> 
		private void RunLoadDetail(DoWorkEventArgs e) { 
			// Reads the screen key and section number that trvType_AfterSelect stored in the
			// tree's Tag; the service fills _dtDetail and _auditState by reference.
			object[] o0 = (e.Argument as TreeView).Tag as object[]; 
			this._dtDetail = new TORNEVIO.BllService.M_Program.M_ProgramDataTable(); 
			this._auditState = 99; 
			this._client.EditConfigGetState(COM.Control.Base.UserID, 
				COM.Control.Base.UserPWD, Convert.ToInt32(o0[0]), 
				Convert.ToInt32(o0[1]), ref this._dtDetail,ref this._auditState); 
		} 
		#endregion
		#region 按钮事件填加节目 
		private void btnAddProgram_Click(object sender, EventArgs e) { 
		} 
		/// <summary>
		/// Creates a program for the selected section once the type dialog returns Yes: a row with
		/// stored bytes, or no row at all, goes through the service on a worker, while a row
		/// without bytes is opened empty in the editor at once.
		/// </summary>
		private void btnNewProgram_Click(object sender, EventArgs e) { 
			if(this.trvType.Nodes.Count <= 0) { return; } 
			if(this.trvType.SelectedNode == null) { return; } 
			if(this.trvType.SelectedNode.Level <= 0) { return; } 
			if(this._dtDetail == null) { return; } 
			TORNEVIO.Control.TypeADialog frmDlg = new TypeADialog(); 
			if (frmDlg.ShowDialog(this) != DialogResult.Yes) { 
				return; 
			} 
			TORNEVIO.BllService.R_SectionUser.R_SectionSubmitRow dr 
				= this.trvType.SelectedNode.Tag as TORNEVIO.BllService.R_SectionUser.R_SectionSubmitRow; 
			int sId = Convert.ToInt32(this.trvType.SelectedNode.Parent.Name); 
			// Without a current program name, the new one is called New Program.
			string pName = "New Program"; 
			if(!dr.IsProgramNameNull()) { 
				pName = dr.ProgramName; 
			} 
			int width = dr.Width; 
			int height = dr.Height; 
			int screenType = dr.ScreenType; 
			int deviceType = dr.DeviceType; 
			int sectionId = dr.SectionID; 
			// Only types 0 and 2 change the icon here; type 1 keeps the node's current image.
			if(frmDlg.TypeA == 0) { 
				this.trvType.SelectedNode.ImageIndex = 3; 
			} 
			else if(frmDlg.TypeA == 2) { 
				this.trvType.SelectedNode.ImageIndex = 5; 
			} 
			this.trvType.SelectedNode.SelectedImageIndex =
				this.trvType.SelectedNode.ImageIndex; 
			if(this._dtDetail.Count>0) { 
				// The chosen type is written into the local row before either branch, so
				// FormatEidtControl and the delete guard see it.
				TORNEVIO.BllService.M_Program.M_ProgramRow drp = this._dtDetail[this._dtDetail.Count - 1]; 
				drp.TypeA = frmDlg.TypeA; 
				if(!drp.IsDataPackageNull()) { 
					System.ComponentModel.BackgroundWorker backgroundWorker 
						= new System.ComponentModel.BackgroundWorker(); 
					FormatRunObject(ref backgroundWorker, true, true); 
					base.Tag = sender; 
					// The order must match the indexes RunNewProgram reads: screen, name, width,
					// height, screen type, device type, section, type.
					this.btnNewProgram.Tag = new object[] { sId, pName,width, height, screenType, deviceType, sectionId,frmDlg.TypeA }; 
					backgroundWorker.RunWorkerAsync(sender); 
				} else { 
					this.btnNewProgram.Enabled = false; 
					this.btnUpdProgram.Enabled = false; 
					this.btnSavProgram.Enabled = true; 
					this.btnDelProgram.Enabled = false; 
					this.btnCommit.Enabled = false;
				     this.btnPreview.Enabled = this.btnUpdProgram.Enabled;
				     this.btnPreview1.Enabled = this.btnUpdProgram.Enabled;
					// This branch reuses the row's existing ProgramID and enters save mode without
					// a service call; the tree and toolbar stay enabled here.
					NewProgramfile(frmDlg.TypeA, drp.ProgramID.ToString(), pName, dr.Width, dr.Height, dr.ScreenType, 1, dr.DeviceType); 
				} 
				return; 
			} 
			System.ComponentModel.BackgroundWorker backgroundWorker1 = new System.ComponentModel.BackgroundWorker(); 
			FormatRunObject(ref backgroundWorker1, true, true); 
			base.Tag = sender; 
			this.btnNewProgram.Tag = new object[] { sId, pName,width, height, screenType, deviceType, sectionId ,frmDlg.TypeA}; 
			backgroundWorker1.RunWorkerAsync(sender); 
		} 
		/// <summary> 
		/// 执行新建程序。 
		/// </summary> 
		private void RunNewProgram(DoWorkEventArgs e) { 
			// Unpacks the array from btnNewProgram.Tag in its fixed order and lets the service
			// fill _dtDetail and _auditState by reference.
			object[] o0 = (e.Argument as Button).Tag as object[]; 
			this._client.EditConfigGetDetail(COM.Control.Base.UserID, 
				COM.Control.Base.UserPWD, Convert.ToInt32(o0[0]), 
				Convert.ToString(o0[1]), Convert.ToInt32(o0[2]), 
				Convert.ToInt32(o0[3]), Convert.ToInt32(o0[4]),Convert.ToInt32(o0[5]),Convert.ToInt32(o0[6]),
				ref this._dtDetail, ref this._auditState , Convert.ToInt32(o0[7])); 
		} 
		/// <summary> 
		/// 程序建立完成。 
		/// </summary> 
		private void NewProgramCompleted() { 
			// After the service call, the program's state is fetched again; states 0 and 3 open an
			// empty program in the editor in save mode. Whenever a detail table exists, the tree
			// and toolbar are locked until FormatEidtControl unlocks them.
			if(this.btnNewProgram.Tag != null) { 
				this.btnNewProgram.Tag = null; 
			} 
			if(this._dtDetail != null) { 
				// Expects the service to have put at least one row into _dtDetail.
				TORNEVIO.BllService.M_Program.M_ProgramRow dr = this._dtDetail[this._dtDetail.Count - 1]; 
				int? pState; 
				pState = null; 
				// pState stays null unless the service sets it, and a null state opens nothing.
				this._client.EditConfigGetProgramState(COM.Control.Base.UserID, 
					COM.Control.Base.UserPWD, dr.ProgramID, ref pState); 
				if (pState.HasValue) {
					if (pState == 0 || pState == 3) { 
						this.btnNewProgram.Enabled = false; 
						this.btnUpdProgram.Enabled = false; 
						this.btnSavProgram.Enabled = true; 
						this.btnDelProgram.Enabled = false; 
						this.btnCommit.Enabled = false;
						this.btnPreview.Enabled = this.btnUpdProgram.Enabled;
						this.btnPreview1.Enabled = this.btnUpdProgram.Enabled;
						NewProgramfile(dr.TypeA, dr.ProgramID.ToString(),
							dr.ProgramName, dr.Width, dr.Height, dr.ScreenType, 1, dr.DeviceType); 
					} 
				}
				this.tlsDefault.Enabled = false; //界面外头是否允许操作 
                this.trvType.Enabled = false; 
			} 
		}
		/// <summary>
		/// Refuses state 2 (the message says the program is approved) and state 4 (the message says
		/// it is being sent); states 0, 1, 3, 5 and 6 enter save mode. For any state that is not
		/// refused, the tree and toolbar are locked.
		/// </summary>
		private void btnUpdProgram_Click(object sender, EventArgs e) { 
			if(this._dtDetail != null) { 
				TORNEVIO.BllService.M_Program.M_ProgramRow dr = 
					this._dtDetail[this._dtDetail.Count - 1]; 
				int? pState;  
				pState = null; 
				this._client.EditConfigGetProgramState(COM.Control.Base.UserID, 
					COM.Control.Base.UserPWD, dr.ProgramID, ref pState);
				if (pState == 2) {
					MessageBox.Show("节目审核已通过.无法修改."); 
					return;
				}
				if (pState == 4) {
					MessageBox.Show("节目发送中,无法修改.");
					return;
				}
				if (pState.HasValue) {
					if (pState == 0 || pState == 3 || pState == 1 || pState == 5 || pState == 6) { 
						this.btnNewProgram.Enabled = false; 
						this.btnUpdProgram.Enabled = false; 
						this.btnSavProgram.Enabled = true; 
						this.btnDelProgram.Enabled = false; 
						this.btnCommit.Enabled = false;
						this.btnPreview.Enabled = this.btnUpdProgram.Enabled;
						this.btnPreview1.Enabled = this.btnUpdProgram.Enabled;
						dr = this._dtDetail[this._dtDetail.Count - 1]; 
						// A row without bytes starts an empty program, while a row with bytes
						// edits what FormatEidtControl already loaded.
						if(dr.IsDataPackageNull()) { //新建节目 
							NewProgramfile(dr.TypeA,dr.ProgramID.ToString(),dr.ProgramName,dr.Width,dr.Height,dr.ScreenType,1,dr.DeviceType); 
						} else { //带数据的节目 
							ModifyProgramfile(); 
						} 
					} 
				}
				this.tlsDefault.Enabled = false; 
                this.trvType.Enabled = false; 
			} 
		} 
		/// <summary>
		/// After the checks, Yes asks the editor to save under the row's ProgramID; No calls
		/// FormatEidtControl, which reloads the stored bytes and leaves save mode.
		/// </summary>
		private void btnSavProgram_Click(object sender, EventArgs e) { 
			if(this.trvType.Nodes.Count <= 0) { return; } 
			if(this.trvType.SelectedNode == null) { return; } 
			if(this.trvType.SelectedNode.Level <= 0) { return; } 
			if(this._dtDetail == null) { return; } 
			if(this._dtDetail.Rows.Count <= 0) { return; } 
			DialogResult result = new COM.Control.Dialog("SYS_UPDATE","TIT_MESSAGE").ShowDialog(this); 
			if(result == DialogResult.Yes) { 
				SaveProgramfile(this._dtDetail[this._dtDetail.Rows.Count - 1].ProgramID.ToString()); 
			} 
			else { 
				FormatEidtControl(); 
			} 
		}
		#endregion

		/// <summary> 
		/// 删除节目不点保存的话，不影响程序，相反的，会影响当前的树节点图标 
		/// </summary> 
		private void btnDelProgram_Click(object sender, EventArgs e) { 
			// Only a row with a TypeA can be deleted. After confirmation, btnClear_Click runs
			// first with its own confirmation and its own worker; then the delete worker gets the
			// program, screen, section and type through btnDelProgram.Tag.
			if(this.trvType.Nodes.Count <= 0) { return; } 
			if(this.trvType.SelectedNode == null) { return; } 
			if(this.trvType.SelectedNode.Level <= 0) { return; } 
			if(this._dtDetail == null) { return; } 
			if(this._dtDetail.Rows.Count <= 0) { return; } 
			if(this._dtDetail[this._dtDetail.Rows.Count-1].IsTypeANull()) { return; } 
			DialogResult result = new COM.Control.Dialog("SYS_UPDATE","TIT_MESSAGE").ShowDialog(this); 
			if(result != DialogResult.Yes) { 
				return; 
			} 
			btnClear_Click(this.btnClear, e);
			System.ComponentModel.BackgroundWorker backgroundWorker = new System.ComponentModel.BackgroundWorker(); 
			FormatRunObject(ref backgroundWorker, true, true); 
			base.Tag = sender; 
			int programId = this._dtDetail[this._dtDetail.Rows.Count-1].ProgramID; 
			int screenId = 
				(this.trvType.SelectedNode.Tag as TORNEVIO.BllService.R_SectionUser.R_SectionSubmitRow).ScreenID; 
			int sectionId 
				= (this.trvType.SelectedNode.Tag as TORNEVIO.BllService.R_SectionUser.R_SectionSubmitRow).SectionID; 
			int typeA=this._dtDetail[this._dtDetail.Rows.Count-1].TypeA; 
			// The order must match RunDelProgram: program, screen, section, type.
			int[] value = new int[] { programId,screenId,sectionId,typeA }; 
			this.btnDelProgram.Tag = value; 
			backgroundWorker.RunWorkerAsync(sender);
		} 
		/// <summary> 
		/// 执行删除数据。 
		/// </summary> 
		private void RunDelProgram(DoWorkEventArgs e) { 
			// Types 1 and 2 call ProgramConfigSetNullBySingle with this screen and section; any
			// other type calls ProgramConfigSetNull with only the program id.
			int[] value = (e.Argument as Button).Tag as int[]; 
			int programId = value[0]; 
			int screenId = value[1]; 
			int sectionId = value[2]; 
			int typeA = value[3]; 
			if(typeA==1 || typeA==2) { 
				_client.ProgramConfigSetNullBySingle(COM.Control.Base.UserID,COM.Control.Base.UserPWD,programId, screenId,sectionId); 
			}else{ 
				this._client.ProgramConfigSetNull(COM.Control.Base.UserID, 
					COM.Control.Base.UserPWD, programId); 
			} 
		} 
		/// <summary> 
		/// 删除节目完毕。 
		/// </summary> 
		private void DelProgramCompleted() { 
			// Puts the section back into the no-program state: image 6, TypeA and DataPackage set
			// to null in the local row, editor emptied. ProgramID is kept, so a following New
			// takes the branch that opens an empty program under the same id.
			this.btnNewProgram.Enabled = true; 
			this.btnUpdProgram.Enabled = false; 
			this.btnSavProgram.Enabled = false; 
			this.btnDelProgram.Enabled = false; 
			this.btnCommit.Enabled = false;
			this.btnPreview.Enabled = this.btnUpdProgram.Enabled;
			this.btnPreview1.Enabled = this.btnUpdProgram.Enabled;
			this.trvType.SelectedNode.ImageIndex = 6; 
			this.trvType.SelectedNode.SelectedImageIndex = 
				this.trvType.SelectedNode.ImageIndex; 
			this._dtDetail[this._dtDetail.Rows.Count-1].SetTypeANull();
			this._dtDetail[this._dtDetail.Rows.Count - 1].SetDataPackageNull(); 
			Nullprogramfile(); 
			this.btnDelProgram.Tag = null; 
			//节目通信时，是个实时的变化，后台推送后，无需再次推送，删除本地数据既可。 
		} 
		/// <summary>
		/// Submits the program: after confirmation, the worker gets the program id and the parent
		/// node key, which is the ScreenID as text.
		/// </summary>
		private void btnCommit_Click(object sender, EventArgs e) { 
			if(this.trvType.Nodes.Count <= 0) { return; } 
			if(this.trvType.SelectedNode == null) { return; } 
			if(this.trvType.SelectedNode.Level <= 0) { return; } 
			if(this._dtDetail == null) { return; } 
			if(this._dtDetail.Rows.Count <= 0) { return; } 
			DialogResult result = new COM.Control.Dialog("SYS_UPDATE","TIT_MESSAGE").ShowDialog(this); 
			if(result != DialogResult.Yes) { 
				return; 
			} 
			System.ComponentModel.BackgroundWorker backgroundWorker = new System.ComponentModel.BackgroundWorker(); 
			FormatRunObject(ref backgroundWorker, true, true);
			base.Tag = sender; 
			this.btnCommit.Tag = new object[] { this._dtDetail[this._dtDetail.Count - 1].ProgramID, 
				this.trvType.SelectedNode.Parent.Name }; 
			backgroundWorker.RunWorkerAsync(sender); 
		} 
		
		/// <summary> 
		/// 执行程序送审。 
		/// </summary> 
		private void RunCommit(DoWorkEventArgs e) { 
			// Converts both Tag values to int before calling EditConfigSetProgramState.
			object[] o0 = (e.Argument as Button).Tag as object[]; 
			this._client.EditConfigSetProgramState(COM.Control.Base.UserID, 
				COM.Control.Base.UserPWD, Convert.ToInt32(o0[0]), 
				Convert.ToInt32(o0[1])); 
		} 
		/// <summary> 
		/// 程序递交完成。 
		/// </summary> 
		private void CommitCompleted() { 
			// Shows audit state 1 locally rather than reading the new state back from the service.
			if(this.btnCommit.Tag != null) { 
				this.btnCommit.Tag = null; 
				this.cmbAuditState.SelectedValue = 1; 
			} 
		} 
		/// <summary>
		/// Builds one T_Send row for the selected screen and section with command 100, flag 1 and
		/// the current user as sender, leaving SendRank and AuditUser null, and hands it to a
		/// worker through btnClear.Tag.
		/// </summary>
		private void btnClear_Click(object sender, EventArgs e) { 
			if(this.trvType.Nodes.Count <= 0) { return; } 
			if(this.trvType.SelectedNode == null) { return; } 
			if(this.trvType.SelectedNode.Level <= 0) { return; } 
			if(this._dtDetail == null) { return; } 
			if(this._dtDetail.Rows.Count <= 0) { return; } 
			DialogResult result = new COM.Control.Dialog("SYS_UPDATE","TIT_MESSAGE").ShowDialog(this); 
			if(result != DialogResult.Yes) { 
				return; 
			} 
			TORNEVIO.BllService.R_SectionUser.R_SectionSubmitRow selDr 
				= this.trvType.SelectedNode.Tag as TORNEVIO.BllService.R_SectionUser.R_SectionSubmitRow; 
			TORNEVIO.BllService.T_Send.T_SendDataTable dtSend = new TORNEVIO.BllService.T_Send.T_SendDataTable(); 
			TORNEVIO.BllService.T_Send.T_SendRow drSend = dtSend.NewT_SendRow(); 
			drSend.ScreenID = selDr.ScreenID; 
			drSend.Command = "100"; 
			drSend.SetSendRankNull(); 
			drSend.ProgramID = this._dtDetail[this._dtDetail.Count - 1].ProgramID; 
			drSend.SectionID = selDr.SectionID; 
			drSend.SendUser = COM.Control.Base.UserID; 
			drSend.SetAuditUserNull(); 
			drSend.Flag = 1; 
			dtSend.AddT_SendRow(drSend); 
			System.ComponentModel.BackgroundWorker backgroundWorker = new System.ComponentModel.BackgroundWorker(); 
			FormatRunObject(ref backgroundWorker, true, true); 
			base.Tag = sender; 
			this.btnClear.Tag = dtSend; 
			// btnClear itself is passed as the argument, since DoWork routes on that control.
			backgroundWorker.RunWorkerAsync(this.btnClear); 
		} 
		/// <summary> 
		/// 执行清除操作。 
		/// </summary> 
		private void RunClear(DoWorkEventArgs e) { 
			// The service receives the whole one-row table prepared by btnClear_Click.
			TORNEVIO.BllService.T_Send.T_SendDataTable dtSend = (e.Argument as Button).Tag as TORNEVIO.BllService.T_Send.T_SendDataTable; 
			this._client.ClearSendIndex(COM.Control.Base.UserID, COM.Control.Base.UserPWD, dtSend); 
		} 
		private void ClearCompleted() { 
			// Only clears the Tag; button states are unchanged after a clear.
			if(this.btnClear.Tag != null) { 
				this.btnClear.Tag = null; 
			} 
		} 
		/// <summary>
		/// Blank search text does nothing; cmbType index 0 searches screen names and index 1
		/// searches section labels.
		/// </summary>
		private void btnSearch_Click(object sender, EventArgs e) { 
			if(this.txtSrcName.Text.Trim().Length <= 0) { return; } 
			if(this.cmbType.SelectedIndex == 0) { 
				SearchScreen(); 
			}else if(this.cmbType.SelectedIndex == 1) { 
				SearchSection(); 
			} 
		} 
		/// <summary>
		/// Case-insensitive substring match on top-level node text, for example hall matches Main
		/// Hall; the first match is selected, which runs trvType_AfterSelect, and _SearchIndex
		/// moves to 1 for btnNext_Click.
		/// </summary>
		private void SearchScreen() { 
			this._SearchList = new List<TreeNode>(); 
			this._SearchIndex = 0; 
			foreach(TreeNode dr in this.trvType.Nodes) { 
				if(dr.Text.ToLower().IndexOf(this.txtSrcName.Text.Trim().ToLower()) >= 0) { 
					this._SearchList.Add(dr); 
				} 
			} 
			if(this._SearchList.Count > 0) { 
				this.btnNext.Enabled = true; 
				this.trvType.CollapseAll(); 
				this.trvType.SelectedNode = this._SearchList[this._SearchIndex]; 
				this._SearchIndex++; 
				return; 
			} 
			this.btnNext.Enabled = false; 
		} 
		/// <summary>
		/// Searches only the child nodes that exist now; before a screen is expanded it holds just
		/// the one section made during the load, so other sections are found only after an expand.
		/// </summary>
		private void SearchSection() { 
			this._SearchList = new List<TreeNode>(); 
			this._SearchIndex = 0; 
			foreach(TreeNode dr in this.trvType.Nodes) { 
				foreach(TreeNode ddr in dr.Nodes) { 
					if(ddr.Text.ToLower().IndexOf(this.txtSrcName.Text.Trim().ToLower()) >= 0) { 
						this._SearchList.Add(ddr); 
					} 
				} 
			} 
			if(this._SearchList.Count > 0) { 
				this.btnNext.Enabled = true; 
				this.trvType.CollapseAll(); 
				// The parent is expanded before selection so the match is visible; AfterExpand
				// then collapses the other screens.
				this._SearchList[this._SearchIndex].Parent.Expand(); 
				this.trvType.SelectedNode = this._SearchList[this._SearchIndex]; 
				this._SearchIndex++; 
				return; 
			} 
			this.btnNext.Enabled = false; 
		} 
		/// <summary>
		/// Wraps back to the first match after the last one, so with three matches the order is 1,
		/// 2, 3, 1, counting the search's own selection as 1.
		/// </summary>
		private void btnNext_Click(object sender, EventArgs e) { 
			if(this._SearchIndex == this._SearchList.Count) { 
				this._SearchIndex = 0; 
			} 
			// A screen match collapses the tree; a section match also expands its parent so it can
			// be seen.
			if(this._SearchList[this._SearchIndex].Level == 0) { 
				this.trvType.CollapseAll(); 
			}else if(this._SearchList[this._SearchIndex].Level == 1) { 
				this.trvType.CollapseAll(); 
				this._SearchList[this._SearchIndex].Parent.Expand(); 
			} 
			this.trvType.SelectedNode = this._SearchList[this._SearchIndex]; 
			this._SearchIndex++; 
		} 
		/// <summary> 
		/// 设置后台线程控件属性。 
		/// </summary> 
		private void FormatRunObject(ref System.ComponentModel.BackgroundWorker backgroundWorker, bool isWorkerReportsProgress, bool isWorkerSupportsCancellation) { 
			// Every worker gets the same three handlers; which operation runs and how it completes
			// is decided by the argument and by base.Tag, not by the worker.
			backgroundWorker.WorkerReportsProgress = isWorkerReportsProgress; 
			backgroundWorker.WorkerSupportsCancellation = isWorkerSupportsCancellation; 
			backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerObject_DoWork); 
			backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BackgroundWorkerObject_ProgressChanged); 
			backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorkerObject_RunWorkerCompleted); 
		} 
		/// <summary> 
		/// 进度窗口取消执行后台线程后事件。 
		/// </summary> 
		private void Progress_CancelRun() { 
			// Cancels only while the progress dialog is in base.Tag, which is the case during the
			// full load; RunLoadData checks the request once per screen.
			if(base.Tag == null) { return; } 
			if(base.Tag is TORNEVIO.Control.fProgress) { 
				(base.Tag as TORNEVIO.Control.fProgress).CurrentRunObject.CancelAsync(); 
			} 
		} 
		/// <summary> 
		/// 后台执行具体操作。 
		/// </summary> 
		private void BackgroundWorkerObject_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) { 
			// Control identity picks the work: btnLoadProgram loads the list, trvType loads a
			// section's detail, and the four buttons run new, delete, commit and clear; any other
			// argument does nothing.
			if(e.Argument.Equals(this.btnLoadProgram)) { 
				RunLoadData(e); 
			} 
			else if(e.Argument.Equals(this.trvType)) { 
				RunLoadDetail(e); 
			} 
			else if(e.Argument.Equals(this.btnNewProgram)) { 
				RunNewProgram(e); 
			} 
			else if(e.Argument.Equals(this.btnDelProgram)) { 
				RunDelProgram(e); 
			} 
			else if(e.Argument.Equals(this.btnCommit)) { 
				RunCommit(e); 
			} 
			else if(e.Argument.Equals(this.btnClear)) { 
				RunClear(e); 
			} 
		} 
		/// <summary> 
		/// 在执行后台操作时报告进度。 
		/// </summary> 
		private void BackgroundWorkerObject_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e) { 
			// A null UserState is the first report from RunLoadData and only sets the dialog
			// title; this expects base.Tag to still be the progress dialog.
			if(e.UserState == null) { 
				(base.Tag as TORNEVIO.Control.fProgress).CurrentTitle = "Load Data ..."; 
				return; 
			} 
			object[] o0 = e.UserState as object[]; 
			int index=Convert.ToInt32(o0[0]); 
			int total = Convert.ToInt32(o0[1]); 
			// Only reports tagged with btnLoadProgram build tree nodes.
			if (o0[2].Equals(this.btnLoadProgram)) { 
				RunLoadDataChanged(e.ProgressPercentage,index,total); 
			} 
		} 
		/// <summary> 
		/// 在完成后台操作时执行操作。 
		/// </summary> 
		private void BackgroundWorkerObject_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) { 
			// On an exception from DoWork, the dialog, if any, is closed, base.Tag is cleared and
			// the message is shown; button states stay as they were.
			if(e.Error != null) { 
				if(base.Tag is TORNEVIO.Control.fProgress) { 
					(base.Tag as TORNEVIO.Control.fProgress).Close(); 
				} 
				base.Tag = null; 
				MessageBox.Show(e.Error.Message); 
				return; 
			} 
			// base.Tag is a single field, so completion follows whichever control was stored last;
			// both the progress dialog and trvType lead to LoadCompleted, and the Tag is cleared
			// afterwards.
			if(base.Tag != null) { 
				if(base.Tag is TORNEVIO.Control.fProgress) { 
					this.LoadCompleted(); 
				} 
				else if(base.Tag.Equals(this.trvType)) { 
					this.LoadCompleted(); 
				} 
				else if(base.Tag.Equals(this.btnNewProgram)) { 
					NewProgramCompleted(); 
				}
				else if (base.Tag.Equals(this.btnDelProgram)) { 
					DelProgramCompleted(); 
				} 
				else if(base.Tag.Equals(this.btnCommit)) { 
					CommitCompleted(); 
				} else if(base.Tag.Equals(this.btnClear)) { 
					ClearCompleted(); 
				} 
				base.Tag = null; 
			} 
		} 
        #region 接收到编辑节目信息返回的消息 
        /// <summary>
        /// WM_COPYDATA is handled here and not passed to the base window: SaveData stores and
        /// uploads the bytes, then FormatEidtControl reloads them and restores the buttons, tree
        /// and toolbar.
        /// </summary>
        protected override void WndProc(ref Message m){ 
			int Msg = m.Msg; 
			if(Msg == WM_COPYDATA) { 
				SaveData(m); 
				this.FormatEidtControl(); 
			}else{ 
				base.WndProc(ref m); 
			} 
		} 
		private int? SaveData(Message m){ 
			// The bytes are copied out of lpData at once, since the sender's buffer is valid only
			// while its SendMessage call is in progress.
			COPYDATASTRUCT cds=(COPYDATASTRUCT) m.GetLParam(typeof(COPYDATASTRUCT)); 
			int MsgType = cds.dwData.ToInt32(); 
			byte[] content = new byte[cds.cbData]; 
			Marshal.Copy(cds.lpData, content, 0,cds.cbData); 
			m.Result = (IntPtr)0;  //重要。不然发送端不返回。 
			// The edited data goes into the last _dtDetail row, together with the editor's name,
			// start and end times, the current user and the current time.
			TORNEVIO.BllService.M_Program.M_ProgramRow dr = this._dtDetail[this._dtDetail.Count - 1]; 
			dr.ProgramName = Programfilename(); 
			dr.UpdateTime = DateTime.Now; 
			dr.SubmitUser = COM.Control.Base.UserID; 
			dr.SubmitTime = DateTime.Now; 
			dr.DataPackage = content; 
			dr.StartTime = Convert.ToDateTime(ProStartTime()); 
			dr.EndTime = Convert.ToDateTime(ProEndTime()); 
			// The selected node still points at the edited section, because the tree is disabled
			// while editing; its label becomes section-name, for example 7-Lobby.
			TORNEVIO.BllService.R_SectionUser.R_SectionSubmitRow selDr = this.trvType.SelectedNode.Tag as TORNEVIO.BllService.R_SectionUser.R_SectionSubmitRow; 
			this.trvType.SelectedNode.Text = selDr.SectionID + "-" + dr.ProgramName; 
			// The screen and section come from that node, and the service may replace _dtDetail
			// through the ref argument.
			int? result = this._client.EditConfigSetData(COM.Control.Base.UserID, 
				COM.Control.Base.UserPWD, selDr.ScreenID, selDr.SectionID
				, dr.ProgramID, ref this._dtDetail); 
			return result; 
		} 
        #endregion
        #region 预览
		/// <summary>
		/// Needs a section with a stored DataPackage and a positive propertydomain.Preview_handle;
		/// it opens the preview form at the program's own size, then sends the bytes to that handle
		/// with dwData tag 101.
		/// </summary>
		private void btnPreview_Click(object sender, EventArgs e) { 
			if(this.trvType.Nodes.Count <= 0) { return; } 
			if(this.trvType.SelectedNode == null) { return; } 
			if(this.trvType.SelectedNode.Level <= 0) { return; } 
			if(this._dtDetail == null) { return; } 
			if(this._dtDetail.Rows.Count <= 0) { return; } 
			if(TORNEVIO.Common.propertydomain.Preview_handle<=0) { return; } 
			TORNEVIO.BllService.M_Program.M_ProgramRow dr0 = this._dtDetail[this._dtDetail.Count - 1]; 
			if(dr0==null) { 
				MessageBox.Show("未查找到对应节目的节目数据。"); 
				return; 
			} 
			if(dr0.IsDataPackageNull()) { 
				MessageBox.Show("对应节目无保存的节目数据流。"); 
				return; 
			} 
			ShowPreviewForm(dr0.ProgramID.ToString(), dr0.Width, dr0.Height, dr0.ScreenType, 1, dr0.DeviceType); 
			byte[] data = dr0.DataPackage; 
			COPYDATASTRUCT cds; 
			cds.dwData = new IntPtr(101); 
			cds.cbData = data.Length; 
			cds.lpData = Marshal.AllocHGlobal(data.Length); 
			Marshal.Copy(data, 0, cds.lpData, data.Length); 
			IntPtr p1=Marshal.AllocHGlobal(Marshal.SizeOf(cds)); 
			Marshal.StructureToPtr(cds,p1,true); 
			try{ 
			SendMessage(TORNEVIO.Common.propertydomain.Preview_handle,WM_COPYDATA, IntPtr.Zero, p1); 
			}finally { 
			  Marshal.FreeHGlobal(cds.lpData); 
			  Marshal.DestroyStructure(p1,typeof(COPYDATASTRUCT)); 
			  Marshal.FreeHGlobal(p1); 
			} 
		} 
		/// <summary>
		/// Creates a new show window on each click with language id 2, opens it with an empty
		/// template id and sends the bytes to the handle it returned; the same Preview_handle check
		/// still gates this path.
		/// </summary>
		private void btnPreview1_Click(object sender, EventArgs e) { 
			if(this.trvType.Nodes.Count <= 0) { return; } 
			if(this.trvType.SelectedNode == null) { return; } 
			if(this.trvType.SelectedNode.Level <= 0) { return; } 
			if(this._dtDetail == null) { return; } 
			if(this._dtDetail.Rows.Count <= 0) { return; } 
			if(TORNEVIO.Common.propertydomain.Preview_handle<=0) { return; } 
			TORNEVIO.BllService.M_Program.M_ProgramRow dr0 = this._dtDetail[this._dtDetail.Count - 1]; 
			if(dr0==null) { 
				MessageBox.Show("未查找到对应节目的节目数据。"); 
				return; 
			} 
			if(dr0.IsDataPackageNull()) { 
				MessageBox.Show("对应节目无保存的节目数据流。"); 
				return; 
			} 

			handle1 = Createshowform(2,this.Handle,AppDomain.CurrentDomain.BaseDirectory); 
			ShowDymaticForm(dr0.ProgramID.ToString(), string.Empty, dr0.Width, dr0.Height, dr0.ScreenType, 1, dr0.DeviceType); 
			byte[] data = dr0.DataPackage; 
			COPYDATASTRUCT cds; 
			cds.dwData = new IntPtr(101); 
			cds.cbData = data.Length; 
			cds.lpData = Marshal.AllocHGlobal(data.Length); 
			Marshal.Copy(data, 0, cds.lpData, data.Length); 
			IntPtr p1 = Marshal.AllocHGlobal(Marshal.SizeOf(cds)); 
			Marshal.StructureToPtr(cds, p1, true); 
			try { 
				SendMessage(handle1, WM_COPYDATA, IntPtr.Zero, p1); 
			} finally { 
				Marshal.FreeHGlobal(cds.lpData); 
				Marshal.DestroyStructure(p1, typeof(COPYDATASTRUCT)); 
				Marshal.FreeHGlobal(p1); 
			} 
		} 
		#endregion

		#region 设计器 
		/// <summary>
		/// Container for components such as imgDefault; disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null; 
		private System.Windows.Forms.ToolStrip tlsDefault; 
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1; 
		/// <summary>
		/// Toolbar button whose Tag carries the load mode from btnLoadProgram_Click to RunLoadData.
		/// </summary>
		private System.Windows.Forms.ToolStripButton btnLoadProgram; 
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2; 
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4; 
		private System.Windows.Forms.ToolStripComboBox cmbType; 
		private System.Windows.Forms.ToolStripLabel lblSrcName; 
		private System.Windows.Forms.ToolStripTextBox txtSrcName; 
		private System.Windows.Forms.ToolStripButton btnSearch; 
		private System.Windows.Forms.ToolStripButton btnNext; 
		private System.Windows.Forms.GroupBox grpTempA; 
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1; 
		private System.Windows.Forms.Button btnAddProgram; 
		private System.Windows.Forms.Button btnNewProgram; 
		private System.Windows.Forms.Button btnUpdProgram; 
		private System.Windows.Forms.Button btnSavProgram; 
		private System.Windows.Forms.Button btnDelProgram; 
		private System.Windows.Forms.Button btnCommit; 
		private System.Windows.Forms.Button btnClear; 
		private System.Windows.Forms.SplitContainer spcDefault; 
		private System.Windows.Forms.GroupBox grpList; 
		/// <summary>
		/// Its Tag carries the screen key and section number to RunLoadDetail.
		/// </summary>
		private System.Windows.Forms.TreeView trvType; 
		private System.Windows.Forms.Label lblTypeList; 
		private System.Windows.Forms.GroupBox grpEdit; 
		/// <summary>
		/// Parent window of the native editor created in FormatControl.
		/// </summary>
		private System.Windows.Forms.Panel panEdit; 
		/// <summary>
		/// Index 0 loads sections without a program, index 1 sections with one.
		/// </summary>
		private System.Windows.Forms.ToolStripComboBox cmbEnum; 
		private System.Windows.Forms.Label lblAudit; 
		private System.Windows.Forms.ComboBox cmbAuditState; 
		/// <summary>
		/// Image indexes used by the tree code: 0 as the tree default, 1 for screens, 3 to 5 for
		/// program types 0 to 2, and 6 for no program.
		/// </summary>
		private System.Windows.Forms.ImageList imgDefault; 
		private System.Windows.Forms.Button btnPreview; 
		private System.Windows.Forms.Button btnPreview1; 

		/// <summary>
		/// Disposes the components container; the native editor windows are released separately on
		/// FormClosing.
		/// </summary>
		protected override void Dispose(bool disposing) { 
			if(disposing && (components != null)) { 
				components.Dispose(); 
			} 
			base.Dispose(disposing); 
		} 

		/// <summary>
		/// Lays out the toolbar on top, the button row below it, then a split container with the
		/// tree on the left and panEdit on the right. btnAddProgram is hidden, and btnNext starts
		/// disabled until a search finds matches; the Chinese combo items set here are replaced in
		/// FormatControl when the language is English.
		/// </summary>
		private void InitializeComponent() { 
			this.components = new System.ComponentModel.Container(); 
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditConfig)); 
			this.tlsDefault = new System.Windows.Forms.ToolStrip(); 
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator(); 
			this.cmbEnum = new System.Windows.Forms.ToolStripComboBox(); 
			this.btnLoadProgram = new System.Windows.Forms.ToolStripButton(); 
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator(); 
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator(); 
			this.cmbType = new System.Windows.Forms.ToolStripComboBox(); 
			this.lblSrcName = new System.Windows.Forms.ToolStripLabel(); 
			this.txtSrcName = new System.Windows.Forms.ToolStripTextBox(); 
			this.btnSearch = new System.Windows.Forms.ToolStripButton(); 
			this.btnNext = new System.Windows.Forms.ToolStripButton(); 
			this.grpTempA = new System.Windows.Forms.GroupBox(); 
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel(); 
			this.btnAddProgram = new System.Windows.Forms.Button(); 
			this.btnNewProgram = new System.Windows.Forms.Button(); 
			this.btnUpdProgram = new System.Windows.Forms.Button(); 
			this.btnSavProgram = new System.Windows.Forms.Button(); 
			this.btnDelProgram = new System.Windows.Forms.Button(); 
			this.btnCommit = new System.Windows.Forms.Button(); 
			this.btnClear = new System.Windows.Forms.Button(); 
			this.btnPreview = new System.Windows.Forms.Button(); 
			this.btnPreview1 = new System.Windows.Forms.Button(); 
			this.lblAudit = new System.Windows.Forms.Label(); 
			this.cmbAuditState = new System.Windows.Forms.ComboBox(); 
			this.spcDefault = new System.Windows.Forms.SplitContainer(); 
			this.grpList = new System.Windows.Forms.GroupBox(); 
			this.trvType = new System.Windows.Forms.TreeView(); 
			this.lblTypeList = new System.Windows.Forms.Label(); 
			this.grpEdit = new System.Windows.Forms.GroupBox(); 
			this.panEdit = new System.Windows.Forms.Panel(); 
			this.imgDefault = new System.Windows.Forms.ImageList(this.components); 
			this.tlsDefault.SuspendLayout(); 
			this.grpTempA.SuspendLayout(); 
			this.flowLayoutPanel1.SuspendLayout(); 
			this.spcDefault.Panel1.SuspendLayout(); 
			this.spcDefault.Panel2.SuspendLayout(); 
			this.spcDefault.SuspendLayout(); 
			this.grpList.SuspendLayout(); 
			this.grpEdit.SuspendLayout(); 
			this.SuspendLayout(); 
			// 
			// tlsDefault 
			// 
			this.tlsDefault.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden; 
			this.tlsDefault.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { 
				this.toolStripSeparator1, 
				this.cmbEnum, 
				this.btnLoadProgram, 
				this.toolStripSeparator2, 
				this.toolStripSeparator4, 
				this.cmbType, 
				this.lblSrcName, 
				this.txtSrcName, 
				this.btnSearch, 
				this.btnNext}); 
			this.tlsDefault.Location = new System.Drawing.Point(0, 0); 
			this.tlsDefault.Name = "tlsDefault"; 
			this.tlsDefault.Size = new System.Drawing.Size(751, 25); 
			this.tlsDefault.TabIndex = 11; 
			this.tlsDefault.TabStop = true; 
			this.tlsDefault.Text = "toolStrip1"; 
			// 
			// toolStripSeparator1 
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1"; 
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25); 
			// 
			// cmbEnum 
			// 
			this.cmbEnum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; 
			this.cmbEnum.DropDownWidth = 75; 
			this.cmbEnum.Items.AddRange(new object[] { 
				"空节目", 
				"非空节目"}); 
			this.cmbEnum.Name = "cmbEnum"; 
			this.cmbEnum.Size = new System.Drawing.Size(75, 25); 
			// 
			// btnLoadProgram 
			// 
			this.btnLoadProgram.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text; 
			this.btnLoadProgram.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadProgram.Image"))); 
			this.btnLoadProgram.ImageTransparentColor = System.Drawing.Color.Magenta; 
			this.btnLoadProgram.Name = "btnLoadProgram"; 
			this.btnLoadProgram.Size = new System.Drawing.Size(81, 22); 
			this.btnLoadProgram.Text = "Load Program"; 
			// 
			// toolStripSeparator2 
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2"; 
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25); 
			// 
			// toolStripSeparator4 
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4"; 
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25); 
			// 
			// cmbType 
			// 
			this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; 
			this.cmbType.Items.AddRange(new object[] { 
				"屏幕", 
				"节目段"}); 
			this.cmbType.Name = "cmbType"; 
			this.cmbType.Size = new System.Drawing.Size(75, 25); 
			// 
			// lblSrcName 
			// 
			this.lblSrcName.Name = "lblSrcName"; 
			this.lblSrcName.Size = new System.Drawing.Size(29, 22); 
			this.lblSrcName.Text = "name"; 
			// 
			// txtSrcName 
			// 
			this.txtSrcName.Name = "txtSrcName"; 
			this.txtSrcName.Size = new System.Drawing.Size(100, 25); 
			this.txtSrcName.TextBox.MinimumSize = new System.Drawing.Size(52, 0); 
			// 
			// btnSearch 
			// 
			this.btnSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text; 
			this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image"))); 
			this.btnSearch.ImageTransparentColor = System.Drawing.Color.Magenta; 
			this.btnSearch.Name = "btnSearch"; 
			this.btnSearch.Size = new System.Drawing.Size(45, 22); 
			this.btnSearch.Text = "Search"; 
			// 
			// btnNext 
			// 
			this.btnNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text; 
			this.btnNext.Enabled = false; 
			this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image"))); 
			this.btnNext.ImageTransparentColor = System.Drawing.Color.Magenta; 
			this.btnNext.Name = "btnNext"; 
			this.btnNext.Size = new System.Drawing.Size(33, 22); 
			this.btnNext.Text = "Next"; 
			// 
			// grpTempA 
			// 
			this.grpTempA.Controls.Add(this.flowLayoutPanel1); 
			this.grpTempA.Dock = System.Windows.Forms.DockStyle.Top; 
			this.grpTempA.Location = new System.Drawing.Point(0, 25); 
			this.grpTempA.Name = "grpTempA"; 
			this.grpTempA.Size = new System.Drawing.Size(751, 49); 
			this.grpTempA.TabIndex = 13; 
			this.grpTempA.TabStop = false; 
			// 
			// flowLayoutPanel1 
			// 
			this.flowLayoutPanel1.Controls.Add(this.btnAddProgram); 
			this.flowLayoutPanel1.Controls.Add(this.btnNewProgram); 
			this.flowLayoutPanel1.Controls.Add(this.btnUpdProgram); 
			this.flowLayoutPanel1.Controls.Add(this.btnSavProgram); 
			this.flowLayoutPanel1.Controls.Add(this.btnDelProgram); 
			this.flowLayoutPanel1.Controls.Add(this.btnCommit); 
			this.flowLayoutPanel1.Controls.Add(this.btnClear); 
			this.flowLayoutPanel1.Controls.Add(this.btnPreview); 
			this.flowLayoutPanel1.Controls.Add(this.btnPreview1); 
			this.flowLayoutPanel1.Controls.Add(this.lblAudit); 
			this.flowLayoutPanel1.Controls.Add(this.cmbAuditState); 
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 17); 
			this.flowLayoutPanel1.Name = "flowLayoutPanel1"; 
			this.flowLayoutPanel1.Size = new System.Drawing.Size(745, 29); 
			this.flowLayoutPanel1.TabIndex = 12; 
			// 
			// btnAddProgram 
			// 
			this.btnAddProgram.Location = new System.Drawing.Point(3, 3); 
			this.btnAddProgram.Name = "btnAddProgram"; 
			this.btnAddProgram.Size = new System.Drawing.Size(75, 23); 
			this.btnAddProgram.TabIndex = 45; 
			this.btnAddProgram.Text = "Add"; 
			this.btnAddProgram.UseVisualStyleBackColor = true; 
			this.btnAddProgram.Visible = false; 
			// 
			// btnNewProgram 
			// 
			this.btnNewProgram.Location = new System.Drawing.Point(84, 3); 
			this.btnNewProgram.Name = "btnNewProgram"; 
			this.btnNewProgram.Size = new System.Drawing.Size(75, 23); 
			this.btnNewProgram.TabIndex = 54; 
			this.btnNewProgram.Text = "New"; 
			this.btnNewProgram.UseVisualStyleBackColor = true; 
			// 
			// btnUpdProgram 
			// 
			this.btnUpdProgram.Location = new System.Drawing.Point(165, 3); 
			this.btnUpdProgram.Name = "btnUpdProgram"; 
			this.btnUpdProgram.Size = new System.Drawing.Size(75, 23); 
			this.btnUpdProgram.TabIndex = 58; 
			this.btnUpdProgram.Text = "Upd"; 
			this.btnUpdProgram.UseVisualStyleBackColor = true; 
			// 
			// btnSavProgram 
			// 
			this.btnSavProgram.Location = new System.Drawing.Point(246, 3); 
			this.btnSavProgram.Name = "btnSavProgram"; 
			this.btnSavProgram.Size = new System.Drawing.Size(75, 23); 
			this.btnSavProgram.TabIndex = 62; 
			this.btnSavProgram.Text = "Save"; 
			this.btnSavProgram.UseVisualStyleBackColor = true; 
			// 
			// btnDelProgram 
			// 
			this.btnDelProgram.Location = new System.Drawing.Point(327, 3); 
			this.btnDelProgram.Name = "btnDelProgram"; 
			this.btnDelProgram.Size = new System.Drawing.Size(75, 23); 
			this.btnDelProgram.TabIndex = 66; 
			this.btnDelProgram.Text = "Del"; 
			this.btnDelProgram.UseVisualStyleBackColor = true; 
			// 
			// btnCommit 
			// 
			this.btnCommit.Location = new System.Drawing.Point(408, 3); 
			this.btnCommit.Name = "btnCommit"; 
			this.btnCommit.Size = new System.Drawing.Size(75, 23); 
			this.btnCommit.TabIndex = 67; 
			this.btnCommit.Text = "Commit"; 
			this.btnCommit.UseVisualStyleBackColor = true; 
			// 
			// btnClear 
			// 
			this.btnClear.Location = new System.Drawing.Point(489, 3); 
			this.btnClear.Name = "btnClear"; 
			this.btnClear.Size = new System.Drawing.Size(85, 23); 
			this.btnClear.TabIndex = 69; 
			this.btnClear.Text = "Clear"; 
			this.btnClear.UseVisualStyleBackColor = true; 
			// 
			// btnPreview 
			// 
			this.btnPreview.Location = new System.Drawing.Point(580, 3); 
			this.btnPreview.Name = "btnPreview"; 
			this.btnPreview.Size = new System.Drawing.Size(75, 23); 
			this.btnPreview.TabIndex = 73; 
			this.btnPreview.Text = "Preview"; 
			this.btnPreview.UseVisualStyleBackColor = true; 
			// 
			// btnPreview1 
			// 
			this.btnPreview1.Location = new System.Drawing.Point(661, 3); 
			this.btnPreview1.Name = "btnPreview1"; 
			this.btnPreview1.Size = new System.Drawing.Size(75, 23); 
			this.btnPreview1.TabIndex = 72; 
			this.btnPreview1.Text = "Preview"; 
			this.btnPreview1.UseVisualStyleBackColor = true; 
			// 
			// lblAudit 
			// 
			this.lblAudit.Location = new System.Drawing.Point(3, 29); 
			this.lblAudit.Name = "lblAudit"; 
			this.lblAudit.Size = new System.Drawing.Size(65, 29); 
			this.lblAudit.TabIndex = 70; 
			this.lblAudit.Text = "AuditState"; 
			this.lblAudit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter; 
			// 
			// cmbAuditState 
			// 
			this.cmbAuditState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; 
			this.cmbAuditState.FormattingEnabled = true; 
			this.cmbAuditState.Location = new System.Drawing.Point(74, 32); 
			this.cmbAuditState.Name = "cmbAuditState"; 
			this.cmbAuditState.Size = new System.Drawing.Size(103, 20); 
			this.cmbAuditState.TabIndex = 71; 
			// 
			// spcDefault 
			// 
			this.spcDefault.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.spcDefault.FixedPanel = System.Windows.Forms.FixedPanel.Panel1; 
			this.spcDefault.Location = new System.Drawing.Point(0, 74); 
			this.spcDefault.Name = "spcDefault"; 
			this.spcDefault.Panel1.Controls.Add(this.grpList); 
			this.spcDefault.Panel2.Controls.Add(this.grpEdit); 
			this.spcDefault.Size = new System.Drawing.Size(751, 302); 
			this.spcDefault.SplitterDistance = 250; 
			this.spcDefault.TabIndex = 14; 
			// 
			// grpList 
			// 
			this.grpList.Controls.Add(this.trvType); 
			this.grpList.Controls.Add(this.lblTypeList); 
			this.grpList.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.grpList.Location = new System.Drawing.Point(0, 0); 
			this.grpList.Name = "grpList"; 
			this.grpList.Size = new System.Drawing.Size(250, 302); 
			this.grpList.TabIndex = 27; 
			this.grpList.TabStop = false; 
			// 
			// trvType 
			// 
			this.trvType.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.trvType.HideSelection = false; 
			this.trvType.Location = new System.Drawing.Point(3, 38); 
			this.trvType.Name = "trvType"; 
			this.trvType.Size = new System.Drawing.Size(244, 261); 
			this.trvType.TabIndex = 1; 
			// 
			// lblTypeList 
			// 
			this.lblTypeList.Dock = System.Windows.Forms.DockStyle.Top; 
			this.lblTypeList.Location = new System.Drawing.Point(3, 17); 
			this.lblTypeList.Name = "lblTypeList"; 
			this.lblTypeList.Size = new System.Drawing.Size(244, 21); 
			this.lblTypeList.TabIndex = 0; 
			this.lblTypeList.Text = "Program List"; 
			this.lblTypeList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter; 
			// 
			// grpEdit 
			// 
			this.grpEdit.Controls.Add(this.panEdit); 
			this.grpEdit.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.grpEdit.Location = new System.Drawing.Point(0, 0); 
			this.grpEdit.Name = "grpEdit"; 
			this.grpEdit.Size = new System.Drawing.Size(497, 302); 
			this.grpEdit.TabIndex = 28; 
			this.grpEdit.TabStop = false; 
			// 
			// panEdit 
			// 
			this.panEdit.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.panEdit.Location = new System.Drawing.Point(3, 17); 
			this.panEdit.Name = "panEdit"; 
			this.panEdit.Size = new System.Drawing.Size(491, 282); 
			this.panEdit.TabIndex = 1; 
			// 
			// imgDefault 
			// 
			this.imgDefault.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgDefault.ImageStream"))); 
			this.imgDefault.TransparentColor = System.Drawing.Color.Transparent; 
			this.imgDefault.Images.SetKeyName(0, "显示屏幕分组.bmp"); 
			this.imgDefault.Images.SetKeyName(1, "显示屏幕.bmp"); 
			this.imgDefault.Images.SetKeyName(2, "普通节目.bmp"); 
			this.imgDefault.Images.SetKeyName(3, "普通节目.bmp"); 
			this.imgDefault.Images.SetKeyName(4, "多节目.bmp"); 
			this.imgDefault.Images.SetKeyName(5, "自适应节目.bmp"); 
			this.imgDefault.Images.SetKeyName(6, "未标题-4 拷贝.bmp"); 
			this.imgDefault.Images.SetKeyName(7, "未标题-4 拷贝.bmp"); 
			// 
			// EditConfig 
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F); 
			this.ClientSize = new System.Drawing.Size(751, 376); 
			this.Controls.Add(this.spcDefault); 
			this.Controls.Add(this.grpTempA); 
			this.Controls.Add(this.tlsDefault); 
			this.Margin = new System.Windows.Forms.Padding(12, 12, 12, 12); 
			this.Name = "EditConfig"; 
			this.tlsDefault.ResumeLayout(false); 
			this.tlsDefault.PerformLayout(); 
			this.grpTempA.ResumeLayout(false); 
			this.flowLayoutPanel1.ResumeLayout(false); 
			this.spcDefault.Panel1.ResumeLayout(false); 
			this.spcDefault.Panel2.ResumeLayout(false); 
			this.spcDefault.ResumeLayout(false); 
			this.grpList.ResumeLayout(false); 
			this.grpEdit.ResumeLayout(false); 
			this.ResumeLayout(false); 
			this.PerformLayout(); 
		} 
		#endregion
	} 
} 
