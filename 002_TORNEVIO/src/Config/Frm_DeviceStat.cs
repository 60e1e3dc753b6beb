/*
 * Lists display devices whose group code starts with the logged-in user's group code, with their
 * connection state and GPRS times, filtered by the search panel, and exports the paged results to
 * an .xls file. The constructor rebuilds the grid columns from the designer columns, turning the
 * state column into a lookup combo. It also hides the first-registration filters unless AppInfo's
 * AppOfYBFlatFlage is set. bt_Search_Click turns the panel into one SQL string and hands it to the
 * paged grid via InitSQLStr. btn_save_Click needs that search to have loaded rows, because
 * ExporttoExcel walks the grid page by page with FirstPage and NextPage.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using COM.Control;
using TORNEVIO.Model;
using TORNEVIO.Common;

using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.IO;

namespace TORNEVIO.Config
{
    public class Frm_DeviceStat : Child
    {
        /// <summary>
        /// Designer container released in Dispose; it stays null unless components are added to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Panel panel1;
        private GroupBox groupBox1;
        /// <summary>
        /// Each _Q picker supplies a lower bound (&gt;=) and each _Z picker an upper bound (&lt;=)
        /// in bt_Search_Click, always read through its Text in the "yyyy-MM-dd HH:mm:ss" custom
        /// format.
        /// </summary>
        private DateTimePicker Dtp_LastOnlineDT_Z;
        private DateTimePicker Dtp_LastOnlineDT_Q;
        private DateTimePicker Dtp_LastLeaveDT_Z;
        private DateTimePicker Dtp_LastLeaveDT_Q;
        private DateTimePicker Dtp_FirstLoginDT_Z;
        private DateTimePicker Dtp_FirstLoginDT_Q;
        private Button bt_Search;
        private GroupBox groupBox2;
        private TextBox tB_Address;
        private Label label5;
        private TextBox tB_Name;
        private Label labeldrive;
        private ComboBox cB_State;
        private Label label6;
        /// <summary>
        /// Paged grid that runs the SQL given to InitSQLStr and exposes AllCount, AllPage,
        /// CurrentPage, FirstPage and NextPage, which the export relies on.
        /// </summary>
        private TORNEVIO.Common.PageDataGridViewEx pageDataGridViewEx1;
        /// <summary>
        /// These seven designer columns only serve as templates. The constructor copies their
        /// header, data property and width into new columns and then removes them from the grid.
        /// </summary>
        private DataGridViewColumn ScreenName;
        private DataGridViewColumn DeviceCode;
        private DataGridViewColumn GPRS_STATE;
        private DataGridViewColumn GPRS_STARTTIME;
        private DataGridViewColumn GPRS_LastTime;
        private DataGridViewColumn GPRS_NowTime;
        private DataGridViewColumn DevAddress;
        /// <summary>
        /// A date filter is added to the query only while its checkbox is ticked; the shared
        /// CheckedChanged handler mirrors each box onto its picker's Enabled.
        /// </summary>
        private CheckBox cB_LastOnlineDT_Z;
        private CheckBox cB_LastOnlineDT_Q;
        private CheckBox cB_LastLeaveDT_Z;
        private CheckBox cB_LastLeaveDT_Q;
        private CheckBox cB_FirstLoginDT_Z;
        private CheckBox cB_FirstLoginDT_Q;
        private TextBox tB_DeviceCode;
        private Label label1;
        private Button btn_save;

        public Frm_DeviceStat()
        {
            InitializeComponent();
            // Index 0 means no state filter, so a fresh form searches all states.
            this.cB_State.SelectedIndex = 0;
            // Called once by hand so that every picker starts disabled, matching its
            // still-unticked checkbox.
            this.cB_FirstLoginDT_Q_CheckedChanged(this,new EventArgs());

            this.pageDataGridViewEx1.Columns.Clear();
            this.pageDataGridViewEx1.Columns.Add(this.ScreenName);
            this.pageDataGridViewEx1.Columns.Add(this.DeviceCode);
            this.pageDataGridViewEx1.Columns.Add(this.GPRS_STATE);
            // The first-registration column exists only under AppOfYBFlatFlage. This matches the
            // query, which selects GPRS_STARTTIME only under the same flag.
            if (AppInfo.getInstance().AppOfYBFlatFlage)
                this.pageDataGridViewEx1.Columns.Add(this.GPRS_STARTTIME);
            this.pageDataGridViewEx1.Columns.Add(this.GPRS_LastTime);
            this.pageDataGridViewEx1.Columns.Add(this.GPRS_NowTime);
            this.pageDataGridViewEx1.Columns.Add(this.DevAddress);

            // Rotates the columns: each pass takes the current first column, appends a fresh copy
            // at the end and removes the original. After count passes, the order is unchanged but
            // every column has been replaced. Pass i always copies the column that was originally
            // at position i.
            int count = this.pageDataGridViewEx1.Columns.Count;
            for (int i = 0; i < count; i++)
            {
                DataGridViewColumn data = this.pageDataGridViewEx1.Columns[0];
                DataGridViewColumn column = null;
                // Position 2 is GPRS_STATE with or without the start-time column, so the state
                // values are shown through the lookup from ScreenInfo.GetGPRS_STATE, mapping Index
                // to Message. DisplayStyle Nothing hides the drop-down button.
                if (i == 2)
                {
                    column = new DataGridViewComboBoxColumn();
                    (column as DataGridViewComboBoxColumn).ValueMember = "Index";
                    (column as DataGridViewComboBoxColumn).DisplayMember = "Message";
                    (column as DataGridViewComboBoxColumn).DataSource = ScreenInfo.GetGPRS_STATE();
                    (column as DataGridViewComboBoxColumn).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                }
                else
                {
                    column = new DataGridViewTextBoxColumn();
                }
                column.HeaderText = data.HeaderText;
                column.DataPropertyName = data.DataPropertyName;
                column.Width = data.Width;
                this.pageDataGridViewEx1.Columns.Remove(data);
                this.pageDataGridViewEx1.Columns.Add(column);
            }

            // Only the lower-bound pickers are moved back two days; the upper bounds keep the
            // designer default.
            DateTime t = DateTime.Now;
            t = t.AddDays(-2);
            this.Dtp_FirstLoginDT_Q.Value = t;
            this.Dtp_LastLeaveDT_Q.Value = t;
            this.Dtp_LastOnlineDT_Q.Value = t;

            // Unticking here also raises CheckedChanged, so the hidden pickers end up disabled and
            // bt_Search_Click never sees them as active.
            if (!AppInfo.getInstance().AppOfYBFlatFlage)
            {
                this.Dtp_FirstLoginDT_Q.Visible = false;
                this.Dtp_FirstLoginDT_Z.Visible = false;
                this.cB_FirstLoginDT_Q.Visible = false;
                this.cB_FirstLoginDT_Z.Visible = false;
                this.cB_FirstLoginDT_Q.Checked = false;
                this.cB_FirstLoginDT_Z.Checked = false;
            }

            // The export button is wired here rather than in InitializeComponent.
            btn_save.Click += new EventHandler(btn_save_Click);
        }

        public static Frm_DeviceStat Create_Frm_DeviceStat()
        {
            return (new Frm_DeviceStat());
        }

        /// <summary>
        /// Doubles single quotes so a typed value stays inside its SQL string literal; a null value
        /// becomes an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// The first t conditions filter M_Screen (A) only; everything added after t needs T_GPRS
        /// (B). The group-code condition is always added, so t is at least 1 and tmp1 is never
        /// empty. Example: name "AB" with state "在线" gives [GroupCode like, ScreenName like 'AB%',
        /// GPRS_STATE=1], so t=3.
        /// </summary>
        private void bt_Search_Click(object sender, EventArgs e)
        {
            LoginUserInfo info = LoginUserInfo.getInstance();
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            list.Add("A.GroupCode like '" + EscapeSql(info.GroupCode) + "%'");
            if (this.tB_Name.Text.Trim() != "")
            {
                list.Add("A.ScreenName like '" + EscapeSql(this.tB_Name.Text.Trim()) + "%'");
            }
            if (this.tB_DeviceCode.Text.Trim() != "")
            {
                // The device code must match exactly, against either the GPRS code or the IP
                // address, because DeviceCode shows one or the other depending on A.CONNECT.
                list.Add("((A.GPRS_CODE='" + EscapeSql(this.tB_DeviceCode.Text.Trim()) + "') or (A.IPAddress='" + EscapeSql(this.tB_DeviceCode.Text.Trim()) + "'))");
            }
            if (this.cB_State.SelectedIndex > 0)
            {
                // Combo index 1 maps to GPRS_STATE=0 and index 2 to GPRS_STATE=1, the same 0/1
                // meaning the export uses for offline and online.
                if (this.cB_State.SelectedIndex == 1)
                {
                    list.Add("A.GPRS_STATE=0");
                }
                else
                {
                    list.Add("A.GPRS_STATE=1");
                }
            }
            if (this.tB_Address.Text.Trim() != "")
            {
                list.Add("A.DevAddress like '" + EscapeSql(this.tB_Address.Text.Trim()) + "%'");
            }

            int t = list.Count;

            // The join condition goes after t so that it only reaches the T_GPRS branch through
            // tmp.
            list.Add("A.GPRS_CODE=B.GPRS_ID");

            // flag records whether any T_GPRS date filter is active.
            bool flag = false;
            string gPRS_StartTime = "";
            string gPRS_StartTime1 = "";
            if (AppInfo.getInstance().AppOfYBFlatFlage)
            {
                if (this.cB_FirstLoginDT_Q.Checked)
                {
                    flag = true;
                    list.Add("B.GPRS_STARTTIME>='" + this.Dtp_FirstLoginDT_Q.Text + "'");
                }
                if (this.cB_FirstLoginDT_Z.Checked)
                {
                    flag = true;
                    list.Add("B.GPRS_STARTTIME<='" + this.Dtp_FirstLoginDT_Z.Text + "'");
                }

                // With the flag off, both strings stay empty and no GPRS_STARTTIME column is
                // selected. This matches the grid built in the constructor.
                gPRS_StartTime = "null AS GPRS_STARTTIME,";
                gPRS_StartTime1 = "B.GPRS_STARTTIME AS GPRS_STARTTIME,";
            }
            if (this.cB_LastLeaveDT_Q.Checked)
            {
                flag = true;
                list.Add("B.GPRS_LastTime>='" + this.Dtp_LastLeaveDT_Q.Text + "'");
            }
            if (this.cB_LastLeaveDT_Z.Checked)
            {
                flag = true;
                list.Add("B.GPRS_LastTime<='" + this.Dtp_LastLeaveDT_Z.Text + "'");
            }
            if (this.cB_LastOnlineDT_Q.Checked)
            {
                flag = true;
                list.Add("B.GPRS_NowTime>='" + this.Dtp_LastOnlineDT_Q.Text + "'");
            }
            if (this.cB_LastOnlineDT_Z.Checked)
            {
                flag = true;
                list.Add("B.GPRS_NowTime<='" + this.Dtp_LastOnlineDT_Z.Text + "'");
            }

            // tmp1 joins the A-only conditions with " and ". tmp prefixes every remaining
            // condition with " and " so it can follow tmp1 directly.
            string tmp1 = "";
            for (int i = 0; i < t; i++)
            {
                if (i == 0)
                {
                    tmp1 = (string)list[i];
                }
                else
                {
                    tmp1 += " and " + list[i];
                }
            }
            string tmp = "";
            for (int i = t; i < list.Count; i++)
            {
                tmp += " and " + list[i];
            }

            // Devices without any T_GPRS row come from the first branch with null times. The
            // second branch joins each device to one T_GPRS row per GPRS_ID. That row is picked by
            // the largest "GPRS_ID#start time" string; CONVERT style 25 writes times as
            // fixed-width year-first text, so the largest string for one ID is its latest start.
            string sql = "select * from ((select A.ScreenName,(CASE A.CONNECT when 1 then A.IPAddress else A.GPRS_CODE END) AS DeviceCode,A.GPRS_STATE," + gPRS_StartTime + "null AS GPRS_LastTime,null AS GPRS_NowTime,A.DevAddress from M_Screen A where " + tmp1 + " and (A.GPRS_CODE not in (select GPRS_ID from T_GPRS)))UNION ALL (select A.ScreenName,(CASE A.CONNECT when 1 then A.IPAddress else A.GPRS_CODE END) AS DeviceCode,A.GPRS_STATE," + gPRS_StartTime1 + "B.GPRS_LastTime AS GPRS_LastTime,B.GPRS_NowTime AS GPRS_NowTime,A.DevAddress from M_Screen A,T_GPRS B where " + tmp1 + tmp + " AND (B.GPRS_ID+'#'+CONVERT(varchar(100),B.GPRS_StartTime,25)) IN (SELECT MAX(GPRS_ID+'#'+CONVERT(varchar(100),GPRS_StartTime,25)) FROM T_GPRS GROUP BY GPRS_ID))) G order by G.DeviceCode";
            // Any date filter makes the null-time branch pointless, so only the joined branch is
            // kept.
            if (flag)
            {
                sql = "select * from (select A.ScreenName,(CASE A.CONNECT when 1 then A.IPAddress else A.GPRS_CODE END) AS DeviceCode,A.GPRS_STATE," + gPRS_StartTime1 + "B.GPRS_LastTime AS GPRS_LastTime,B.GPRS_NowTime AS GPRS_NowTime,A.DevAddress from M_Screen A,T_GPRS B where " + tmp1 + tmp + " AND (B.GPRS_ID+'#'+CONVERT(varchar(100),B.GPRS_StartTime,25)) IN (SELECT MAX(GPRS_ID+'#'+CONVERT(varchar(100),GPRS_StartTime,25)) FROM T_GPRS GROUP BY GPRS_ID)) G order by G.DeviceCode";
            }
            this.pageDataGridViewEx1.InitSQLStr(sql);

        }
        /// <summary>
        /// Shared handler for all six date checkboxes. It resyncs every picker, not just the one
        /// belonging to the sender.
        /// </summary>
        private void cB_FirstLoginDT_Q_CheckedChanged(object sender, EventArgs e)
        {
            this.Dtp_FirstLoginDT_Q.Enabled = cB_FirstLoginDT_Q.Checked;
            this.Dtp_FirstLoginDT_Z.Enabled = cB_FirstLoginDT_Z.Checked;
            this.Dtp_LastLeaveDT_Q.Enabled = cB_LastLeaveDT_Q.Checked;
            this.Dtp_LastLeaveDT_Z.Enabled = cB_LastLeaveDT_Z.Checked;
            this.Dtp_LastOnlineDT_Q.Enabled = cB_LastOnlineDT_Q.Checked;
            this.Dtp_LastOnlineDT_Z.Enabled = cB_LastOnlineDT_Z.Checked;
        }

        #region 导出EXCEL
        private void btn_save_Click(object sender, EventArgs e)
        {
            // Nothing is exported until a search has produced rows. Rewinding to page 1 lets the
            // export walk every page in order.
            if (this.pageDataGridViewEx1.AllCount > 0)
            {
                if (this.pageDataGridViewEx1.CurrentPage != 1)
                {
                    this.pageDataGridViewEx1.FirstPage();
                }
                this.ExporttoExcel();
            }
        }

        private void ExporttoExcel()
        {
            string filename = "";
            SaveFileDialog fd = new SaveFileDialog();
            fd.DefaultExt = "xls";
            fd.Filter = "Excel文件|*.xls";
            // The dialog result is not checked; only an empty FileName stops the export.
            fd.ShowDialog();
            filename = fd.FileName;
            if (filename != "")
            {
                HSSFWorkbook voltageWB = new HSSFWorkbook();
                MemoryStream mStream = new MemoryStream();
                ISheet voltageSheet = voltageWB.CreateSheet("Sheet1");

                // index counts data rows already written, so each page continues below the
                // previous one. kk is the sheet column being written.
                int index = 0;
                int kk = 0;

                #region 单行头
                IRow startRow = voltageSheet.CreateRow(0);
                // Sheet column kk holds grid column kk.
                for (int i = 0; i < pageDataGridViewEx1.ColumnCount; i++)
                {
                    ICell cell = startRow.CreateCell(kk);
                    cell.SetCellValue(pageDataGridViewEx1.Columns[i].HeaderText.ToString());
                    kk++;
                }
                #endregion

                // Runs AllPage times and reads whatever rows the grid currently holds. Example:
                // with 20 rows per page, page 1 fills sheet rows 1 to 20, index becomes 20, and
                // page 2 starts at sheet row 21.
                for (int i = 0; i < pageDataGridViewEx1.AllPage; i++)
                {
                    int listcount = pageDataGridViewEx1.Rows.Count;
                    #region 数据体
                    for (int j = 0; j < pageDataGridViewEx1.Rows.Count; j++)
                    {
                        kk = 0;
                        #region 行数据
                        IRow irow = voltageSheet.CreateRow(index + j + 1);
                        for (int k = 0; k < pageDataGridViewEx1.ColumnCount; k++)
                        {
                            ICell hszswjm = irow.CreateCell(kk);
                            // 处理值为空的情况
                            if (this.pageDataGridViewEx1.Rows[j].Cells[k].Value == null)
                            {
                                hszswjm.SetCellValue("");
                            }
                            else if (k == 2)
                            {
                                // Column 2 holds the raw state, so 0 is written as "脱机" and any
                                // other value as "在线", the same labels cB_State offers.
                                if (this.pageDataGridViewEx1.Rows[j].Cells[k].Value.ToString() == "0")
                                {
                                    hszswjm.SetCellValue("脱机");
                                }
                                else
                                {
                                    hszswjm.SetCellValue("在线");
                                }
                            }
                            else
                            {
                                hszswjm.SetCellValue(this.pageDataGridViewEx1.Rows[j].Cells[k].Value.ToString());
                            }

                            kk++;
                        }
                        #endregion
                        // Pumps the message loop after every row so the window keeps repainting
                        // during a long export.
                        System.Windows.Forms.Application.DoEvents();
                    }


                    index += listcount;
                    #endregion

                    // After the last page the grid is not moved, so it is left showing the final
                    // page once the export ends.
                    if (this.pageDataGridViewEx1.CurrentPage != this.pageDataGridViewEx1.AllPage)
                    {
                        this.pageDataGridViewEx1.NextPage();
                    }

                }
                // The workbook is written to the chosen file with FileMode.Create, which replaces
                // any existing file of that name.
                voltageWB.Write(mStream);
                //创建一个FileStream对象
                FileStream file = new FileStream(filename, FileMode.Create);

                //把工作簿写入到xls文件
                voltageWB.Write(file);

                file.Close();

                voltageWB = null;
                mStream.Close();
                mStream.Dispose();
                MessageBox.Show("导出Excel完成!", "提示", MessageBoxButtons.OK);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. Every date checkbox is hooked to the same CheckedChanged handler, and
        /// only bt_Search gets its Click wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewRow dataGridViewRow2 = new System.Windows.Forms.DataGridViewRow();
            System.Windows.Forms.DataGridViewTopLeftHeaderCell dataGridViewTopLeftHeaderCell2 = new System.Windows.Forms.DataGridViewTopLeftHeaderCell();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_save = new System.Windows.Forms.Button();
            this.tB_DeviceCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cB_LastOnlineDT_Z = new System.Windows.Forms.CheckBox();
            this.cB_LastOnlineDT_Q = new System.Windows.Forms.CheckBox();
            this.cB_LastLeaveDT_Z = new System.Windows.Forms.CheckBox();
            this.cB_LastLeaveDT_Q = new System.Windows.Forms.CheckBox();
            this.cB_FirstLoginDT_Z = new System.Windows.Forms.CheckBox();
            this.cB_FirstLoginDT_Q = new System.Windows.Forms.CheckBox();
            this.cB_State = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tB_Address = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tB_Name = new System.Windows.Forms.TextBox();
            this.labeldrive = new System.Windows.Forms.Label();
            this.Dtp_LastOnlineDT_Z = new System.Windows.Forms.DateTimePicker();
            this.Dtp_LastOnlineDT_Q = new System.Windows.Forms.DateTimePicker();
            this.Dtp_LastLeaveDT_Z = new System.Windows.Forms.DateTimePicker();
            this.Dtp_LastLeaveDT_Q = new System.Windows.Forms.DateTimePicker();
            this.Dtp_FirstLoginDT_Z = new System.Windows.Forms.DateTimePicker();
            this.Dtp_FirstLoginDT_Q = new System.Windows.Forms.DateTimePicker();
            this.bt_Search = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pageDataGridViewEx1 = new TORNEVIO.Common.PageDataGridViewEx();
            this.ScreenName = new System.Windows.Forms.DataGridViewColumn();
            this.DeviceCode = new System.Windows.Forms.DataGridViewColumn();
            this.GPRS_STATE = new System.Windows.Forms.DataGridViewColumn();
            this.GPRS_STARTTIME = new System.Windows.Forms.DataGridViewColumn();
            this.GPRS_LastTime = new System.Windows.Forms.DataGridViewColumn();
            this.GPRS_NowTime = new System.Windows.Forms.DataGridViewColumn();
            this.DevAddress = new System.Windows.Forms.DataGridViewColumn();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(906, 125);
            this.panel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_save);
            this.groupBox1.Controls.Add(this.tB_DeviceCode);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cB_LastOnlineDT_Z);
            this.groupBox1.Controls.Add(this.cB_LastOnlineDT_Q);
            this.groupBox1.Controls.Add(this.cB_LastLeaveDT_Z);
            this.groupBox1.Controls.Add(this.cB_LastLeaveDT_Q);
            this.groupBox1.Controls.Add(this.cB_FirstLoginDT_Z);
            this.groupBox1.Controls.Add(this.cB_FirstLoginDT_Q);
            this.groupBox1.Controls.Add(this.cB_State);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.tB_Address);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.tB_Name);
            this.groupBox1.Controls.Add(this.labeldrive);
            this.groupBox1.Controls.Add(this.Dtp_LastOnlineDT_Z);
            this.groupBox1.Controls.Add(this.Dtp_LastOnlineDT_Q);
            this.groupBox1.Controls.Add(this.Dtp_LastLeaveDT_Z);
            this.groupBox1.Controls.Add(this.Dtp_LastLeaveDT_Q);
            this.groupBox1.Controls.Add(this.Dtp_FirstLoginDT_Z);
            this.groupBox1.Controls.Add(this.Dtp_FirstLoginDT_Q);
            this.groupBox1.Controls.Add(this.bt_Search);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(906, 125);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "收搜条件";
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(739, 90);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(75, 23);
            this.btn_save.TabIndex = 63;
            this.btn_save.Text = "导 出";
            this.btn_save.UseVisualStyleBackColor = true;
            // 
            // tB_DeviceCode
            // 
            this.tB_DeviceCode.Location = new System.Drawing.Point(246, 92);
            this.tB_DeviceCode.Name = "tB_DeviceCode";
            this.tB_DeviceCode.Size = new System.Drawing.Size(80, 21);
            this.tB_DeviceCode.TabIndex = 62;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(187, 97);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 61;
            this.label1.Text = "终端编号";
            // 
            // cB_LastOnlineDT_Z
            // 
            this.cB_LastOnlineDT_Z.AutoSize = true;
            this.cB_LastOnlineDT_Z.Location = new System.Drawing.Point(560, 63);
            this.cB_LastOnlineDT_Z.Name = "cB_LastOnlineDT_Z";
            this.cB_LastOnlineDT_Z.Size = new System.Drawing.Size(108, 16);
            this.cB_LastOnlineDT_Z.TabIndex = 60;
            this.cB_LastOnlineDT_Z.Text = "最近上线时间止";
            this.cB_LastOnlineDT_Z.UseVisualStyleBackColor = true;
            this.cB_LastOnlineDT_Z.CheckedChanged += new System.EventHandler(this.cB_FirstLoginDT_Q_CheckedChanged);
            // 
            // cB_LastOnlineDT_Q
            // 
            this.cB_LastOnlineDT_Q.AutoSize = true;
            this.cB_LastOnlineDT_Q.Location = new System.Drawing.Point(560, 30);
            this.cB_LastOnlineDT_Q.Name = "cB_LastOnlineDT_Q";
            this.cB_LastOnlineDT_Q.Size = new System.Drawing.Size(108, 16);
            this.cB_LastOnlineDT_Q.TabIndex = 59;
            this.cB_LastOnlineDT_Q.Text = "最近上线时间起";
            this.cB_LastOnlineDT_Q.UseVisualStyleBackColor = true;
            this.cB_LastOnlineDT_Q.CheckedChanged += new System.EventHandler(this.cB_FirstLoginDT_Q_CheckedChanged);
            // 
            // cB_LastLeaveDT_Z
            // 
            this.cB_LastLeaveDT_Z.AutoSize = true;
            this.cB_LastLeaveDT_Z.Location = new System.Drawing.Point(287, 63);
            this.cB_LastLeaveDT_Z.Name = "cB_LastLeaveDT_Z";
            this.cB_LastLeaveDT_Z.Size = new System.Drawing.Size(108, 16);
            this.cB_LastLeaveDT_Z.TabIndex = 58;
            this.cB_LastLeaveDT_Z.Text = "最近离线时间止";
            this.cB_LastLeaveDT_Z.UseVisualStyleBackColor = true;
            this.cB_LastLeaveDT_Z.CheckedChanged += new System.EventHandler(this.cB_FirstLoginDT_Q_CheckedChanged);
            // 
            // cB_LastLeaveDT_Q
            // 
            this.cB_LastLeaveDT_Q.AutoSize = true;
            this.cB_LastLeaveDT_Q.Location = new System.Drawing.Point(287, 32);
            this.cB_LastLeaveDT_Q.Name = "cB_LastLeaveDT_Q";
            this.cB_LastLeaveDT_Q.Size = new System.Drawing.Size(108, 16);
            this.cB_LastLeaveDT_Q.TabIndex = 57;
            this.cB_LastLeaveDT_Q.Text = "最近离线时间起";
            this.cB_LastLeaveDT_Q.UseVisualStyleBackColor = true;
            this.cB_LastLeaveDT_Q.CheckedChanged += new System.EventHandler(this.cB_FirstLoginDT_Q_CheckedChanged);
            // 
            // cB_FirstLoginDT_Z
            // 
            this.cB_FirstLoginDT_Z.AutoSize = true;
            this.cB_FirstLoginDT_Z.Location = new System.Drawing.Point(14, 63);
            this.cB_FirstLoginDT_Z.Name = "cB_FirstLoginDT_Z";
            this.cB_FirstLoginDT_Z.Size = new System.Drawing.Size(108, 16);
            this.cB_FirstLoginDT_Z.TabIndex = 56;
            this.cB_FirstLoginDT_Z.Text = "首次注册时间止";
            this.cB_FirstLoginDT_Z.UseVisualStyleBackColor = true;
            this.cB_FirstLoginDT_Z.CheckedChanged += new System.EventHandler(this.cB_FirstLoginDT_Q_CheckedChanged);
            // 
            // cB_FirstLoginDT_Q
            // 
            this.cB_FirstLoginDT_Q.AutoSize = true;
            this.cB_FirstLoginDT_Q.Location = new System.Drawing.Point(14, 32);
            this.cB_FirstLoginDT_Q.Name = "cB_FirstLoginDT_Q";
            this.cB_FirstLoginDT_Q.Size = new System.Drawing.Size(108, 16);
            this.cB_FirstLoginDT_Q.TabIndex = 55;
            this.cB_FirstLoginDT_Q.Text = "首次注册时间起";
            this.cB_FirstLoginDT_Q.UseVisualStyleBackColor = true;
            this.cB_FirstLoginDT_Q.CheckedChanged += new System.EventHandler(this.cB_FirstLoginDT_Q_CheckedChanged);
            // 
            // cB_State
            // 
            this.cB_State.DisplayMember = "1";
            this.cB_State.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_State.FormattingEnabled = true;
            this.cB_State.Items.AddRange(new object[] {
            "所有",
            "脱机",
            "在线"});
            this.cB_State.Location = new System.Drawing.Point(377, 93);
            this.cB_State.Name = "cB_State";
            this.cB_State.Size = new System.Drawing.Size(83, 20);
            this.cB_State.TabIndex = 54;
            this.cB_State.ValueMember = "0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(342, 97);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 53;
            this.label6.Text = "状态";
            // 
            // tB_Address
            // 
            this.tB_Address.Location = new System.Drawing.Point(542, 92);
            this.tB_Address.Name = "tB_Address";
            this.tB_Address.Size = new System.Drawing.Size(82, 21);
            this.tB_Address.TabIndex = 52;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(483, 97);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 51;
            this.label5.Text = "安装位置";
            // 
            // tB_Name
            // 
            this.tB_Name.Location = new System.Drawing.Point(71, 92);
            this.tB_Name.Name = "tB_Name";
            this.tB_Name.Size = new System.Drawing.Size(95, 21);
            this.tB_Name.TabIndex = 49;
            // 
            // labeldrive
            // 
            this.labeldrive.AutoSize = true;
            this.labeldrive.Location = new System.Drawing.Point(12, 97);
            this.labeldrive.Name = "labeldrive";
            this.labeldrive.Size = new System.Drawing.Size(53, 12);
            this.labeldrive.TabIndex = 47;
            this.labeldrive.Text = "终端名称";
            // 
            // Dtp_LastOnlineDT_Z
            // 
            this.Dtp_LastOnlineDT_Z.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.Dtp_LastOnlineDT_Z.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Dtp_LastOnlineDT_Z.Location = new System.Drawing.Point(674, 60);
            this.Dtp_LastOnlineDT_Z.Name = "Dtp_LastOnlineDT_Z";
            this.Dtp_LastOnlineDT_Z.ShowUpDown = true;
            this.Dtp_LastOnlineDT_Z.Size = new System.Drawing.Size(140, 21);
            this.Dtp_LastOnlineDT_Z.TabIndex = 45;
            // 
            // Dtp_LastOnlineDT_Q
            // 
            this.Dtp_LastOnlineDT_Q.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.Dtp_LastOnlineDT_Q.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Dtp_LastOnlineDT_Q.Location = new System.Drawing.Point(675, 26);
            this.Dtp_LastOnlineDT_Q.Name = "Dtp_LastOnlineDT_Q";
            this.Dtp_LastOnlineDT_Q.ShowUpDown = true;
            this.Dtp_LastOnlineDT_Q.Size = new System.Drawing.Size(139, 21);
            this.Dtp_LastOnlineDT_Q.TabIndex = 43;
            // 
            // Dtp_LastLeaveDT_Z
            // 
            this.Dtp_LastLeaveDT_Z.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.Dtp_LastLeaveDT_Z.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Dtp_LastLeaveDT_Z.Location = new System.Drawing.Point(401, 60);
            this.Dtp_LastLeaveDT_Z.Name = "Dtp_LastLeaveDT_Z";
            this.Dtp_LastLeaveDT_Z.ShowUpDown = true;
            this.Dtp_LastLeaveDT_Z.Size = new System.Drawing.Size(138, 21);
            this.Dtp_LastLeaveDT_Z.TabIndex = 41;
            // 
            // Dtp_LastLeaveDT_Q
            // 
            this.Dtp_LastLeaveDT_Q.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.Dtp_LastLeaveDT_Q.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Dtp_LastLeaveDT_Q.Location = new System.Drawing.Point(401, 26);
            this.Dtp_LastLeaveDT_Q.Name = "Dtp_LastLeaveDT_Q";
            this.Dtp_LastLeaveDT_Q.ShowUpDown = true;
            this.Dtp_LastLeaveDT_Q.Size = new System.Drawing.Size(138, 21);
            this.Dtp_LastLeaveDT_Q.TabIndex = 39;
            // 
            // Dtp_FirstLoginDT_Z
            // 
            this.Dtp_FirstLoginDT_Z.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.Dtp_FirstLoginDT_Z.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Dtp_FirstLoginDT_Z.Location = new System.Drawing.Point(128, 60);
            this.Dtp_FirstLoginDT_Z.Name = "Dtp_FirstLoginDT_Z";
            this.Dtp_FirstLoginDT_Z.ShowUpDown = true;
            this.Dtp_FirstLoginDT_Z.Size = new System.Drawing.Size(139, 21);
            this.Dtp_FirstLoginDT_Z.TabIndex = 37;
            // 
            // Dtp_FirstLoginDT_Q
            // 
            this.Dtp_FirstLoginDT_Q.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.Dtp_FirstLoginDT_Q.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Dtp_FirstLoginDT_Q.Location = new System.Drawing.Point(128, 27);
            this.Dtp_FirstLoginDT_Q.Name = "Dtp_FirstLoginDT_Q";
            this.Dtp_FirstLoginDT_Q.ShowUpDown = true;
            this.Dtp_FirstLoginDT_Q.Size = new System.Drawing.Size(139, 21);
            this.Dtp_FirstLoginDT_Q.TabIndex = 35;
            // 
            // bt_Search
            // 
            this.bt_Search.Location = new System.Drawing.Point(647, 90);
            this.bt_Search.Name = "bt_Search";
            this.bt_Search.Size = new System.Drawing.Size(80, 23);
            this.bt_Search.TabIndex = 34;
            this.bt_Search.Text = "查  询";
            this.bt_Search.UseVisualStyleBackColor = true;
            this.bt_Search.Click += new System.EventHandler(this.bt_Search_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.pageDataGridViewEx1);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 125);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(906, 382);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "收搜结果";
            // 
            // pageDataGridViewEx1
            // 
            this.pageDataGridViewEx1.AllowUserToAddRows = false;
            this.pageDataGridViewEx1.AllowUserToDeleteRows = true;
            this.pageDataGridViewEx1.AllowUserToOrderColumns = false;
            this.pageDataGridViewEx1.AllowUserToResizeColumns = true;
            this.pageDataGridViewEx1.AllowUserToResizeRows = true;
            this.pageDataGridViewEx1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.pageDataGridViewEx1.AutoGenerateColumns = true;
            this.pageDataGridViewEx1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
            this.pageDataGridViewEx1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.None;
            this.pageDataGridViewEx1.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.pageDataGridViewEx1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pageDataGridViewEx1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Single;
            this.pageDataGridViewEx1.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithAutoHeaderText;
            this.pageDataGridViewEx1.ColumnCount = 0;
            this.pageDataGridViewEx1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Raised;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.pageDataGridViewEx1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.pageDataGridViewEx1.ColumnHeadersHeight = 23;
            this.pageDataGridViewEx1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.pageDataGridViewEx1.ColumnHeadersVisible = true;
            this.pageDataGridViewEx1.CurrentCell = null;
            this.pageDataGridViewEx1.DataMember = "";
            this.pageDataGridViewEx1.DataSource = null;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.pageDataGridViewEx1.DefaultCellStyle = dataGridViewCellStyle4;
            this.pageDataGridViewEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageDataGridViewEx1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystrokeOrF2;
            this.pageDataGridViewEx1.EnableHeadersVisualStyles = true;
            this.pageDataGridViewEx1.FirstDisplayedCell = null;
            this.pageDataGridViewEx1.FirstDisplayedScrollingRowIndex = -1;
            this.pageDataGridViewEx1.GridColor = System.Drawing.SystemColors.ControlDark;
            this.pageDataGridViewEx1.HorizontalScrollingOffset = 0;
            this.pageDataGridViewEx1.Location = new System.Drawing.Point(3, 17);
            this.pageDataGridViewEx1.MultiSelect = true;
            this.pageDataGridViewEx1.Name = "pageDataGridViewEx1";
            this.pageDataGridViewEx1.ReadOnly = true;
            this.pageDataGridViewEx1.RowCount = 0;
            this.pageDataGridViewEx1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Raised;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.pageDataGridViewEx1.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.pageDataGridViewEx1.RowHeadersVisible = true;
            this.pageDataGridViewEx1.RowHeadersWidth = 41;
            this.pageDataGridViewEx1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.EnableResizing;
            this.pageDataGridViewEx1.RowsDefaultCellStyle = dataGridViewCellStyle6;
            dataGridViewRow2.Height = 23;
            this.pageDataGridViewEx1.RowTemplate = dataGridViewRow2;
            this.pageDataGridViewEx1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.pageDataGridViewEx1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.RowHeaderSelect;
            this.pageDataGridViewEx1.ShowCellErrors = true;
            this.pageDataGridViewEx1.ShowCellToolTips = true;
            this.pageDataGridViewEx1.ShowEditingIcon = true;
            this.pageDataGridViewEx1.ShowRowErrors = true;
            this.pageDataGridViewEx1.Size = new System.Drawing.Size(900, 362);
            this.pageDataGridViewEx1.StandardTab = false;
            this.pageDataGridViewEx1.TabIndex = 0;
            dataGridViewTopLeftHeaderCell2.ErrorText = "";
            dataGridViewTopLeftHeaderCell2.Style = dataGridViewCellStyle7;
            dataGridViewTopLeftHeaderCell2.Value = null;
            dataGridViewTopLeftHeaderCell2.ValueType = typeof(object);
            this.pageDataGridViewEx1.TopLeftHeaderCell = dataGridViewTopLeftHeaderCell2;
            this.pageDataGridViewEx1.VirtualMode = false;
            // 
            // ScreenName
            // 
            this.ScreenName.DataPropertyName = "ScreenName";
            this.ScreenName.HeaderText = "设备名称";
            this.ScreenName.Name = "ScreenName";
            this.ScreenName.ReadOnly = true;
            // 
            // DeviceCode
            // 
            this.DeviceCode.DataPropertyName = "DeviceCode";
            this.DeviceCode.HeaderText = "设备编码";
            this.DeviceCode.Name = "DeviceCode";
            this.DeviceCode.ReadOnly = true;
            this.DeviceCode.Width = 80;
            // 
            // GPRS_STATE
            // 
            this.GPRS_STATE.DataPropertyName = "GPRS_STATE";
            this.GPRS_STATE.HeaderText = "状态";
            this.GPRS_STATE.Name = "GPRS_STATE";
            this.GPRS_STATE.ReadOnly = true;
            this.GPRS_STATE.Width = 60;
            // 
            // GPRS_STARTTIME
            // 
            this.GPRS_STARTTIME.DataPropertyName = "GPRS_STARTTIME";
            this.GPRS_STARTTIME.HeaderText = "首次注册时间";
            this.GPRS_STARTTIME.Name = "GPRS_STARTTIME";
            this.GPRS_STARTTIME.ReadOnly = true;
            this.GPRS_STARTTIME.Width = 130;
            // 
            // GPRS_LastTime
            // 
            this.GPRS_LastTime.DataPropertyName = "GPRS_LastTime";
            this.GPRS_LastTime.HeaderText = "最近离线时间";
            this.GPRS_LastTime.Name = "GPRS_LastTime";
            this.GPRS_LastTime.ReadOnly = true;
            this.GPRS_LastTime.Width = 130;
            // 
            // GPRS_NowTime
            // 
            this.GPRS_NowTime.DataPropertyName = "GPRS_NowTime";
            this.GPRS_NowTime.HeaderText = "最近上线时间";
            this.GPRS_NowTime.Name = "GPRS_NowTime";
            this.GPRS_NowTime.ReadOnly = true;
            this.GPRS_NowTime.Width = 130;
            // 
            // DevAddress
            // 
            this.DevAddress.DataPropertyName = "DevAddress";
            this.DevAddress.HeaderText = "安装位置";
            this.DevAddress.Name = "DevAddress";
            this.DevAddress.ReadOnly = true;
            this.DevAddress.Width = 200;
            // 
            // Frm_DeviceStat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(906, 507);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.panel1);
            this.Name = "Frm_DeviceStat";
            this.Text = "Frm_DeviceStat";
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
