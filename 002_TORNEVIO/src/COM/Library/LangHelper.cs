/*
 * Translates forms and looks up single strings from per-language key=value files. GetTable
 * resolves the file path, loads the file once and caches its dictionary in a static map shared by
 * all instances, so later edits to a loaded file go unseen while the process runs. GetText returns
 * the translation or the caller's default text. SetLanguage sets the form title and walks the
 * control tree, translating controls, menu items, context menus and grid headers by Name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace COM.Library
{
    /// <summary>
    /// 语言帮助类。每种语言一个文本文件：LangPath\{lang}.txt（UTF-8），
    /// 每行 key=value，# 开头为注释。没有的键返回默认文字。
    /// </summary>
    public class LangHelper
    {
        #region MemberVariable
        /// <summary>
        /// The key is the combined file path, so different spellings of one directory, such as
        /// "Lang" and "./Lang", load separate copies.
        /// </summary>
        private static readonly Dictionary<string, Dictionary<string, string>> _tables = new Dictionary<string, Dictionary<string, string>>();
        #endregion

        #region PublicMethod

        /// <summary>
        /// 取得键的翻译，没有时返回默认文字
        /// </summary>
        public string GetText(string key, string defaultText, string lang, string langPath)
        {
            string text = Find(GetTable(lang, langPath), key);
            return text ?? defaultText;
        }

        /// <summary>
        /// 翻译窗体：标题（键为窗体Name）、控件、工具栏/菜单项（含右键菜单）和表格列（键为各自的Name）
        /// </summary>
        public void SetLanguage(Form form, string lang, string langPath)
        {
            Dictionary<string, string> table = GetTable(lang, langPath);
            // The title changes only when the form's Name has an entry; otherwise the designer
            // text stays.
            string text = Find(table, form.Name);
            if (text != null)
            {
                form.Text = text;
            }
            SetControls(form.Controls, table);
        }

        #endregion

        #region PrivateMethod

        private void SetControls(System.Windows.Forms.Control.ControlCollection controls, Dictionary<string, string> table)
        {
            string text;
            foreach (System.Windows.Forms.Control control in controls)
            {
                // A ToolStrip's own Text and a DataGridView's own Text are left alone; only the
                // strip's items and the grid's column headers are translated.
                if (control is ToolStrip)
                {
                    SetItems((control as ToolStrip).Items, table);
                }
                else if (control is DataGridView)
                {
                    foreach (DataGridViewColumn column in (control as DataGridView).Columns)
                    {
                        text = Find(table, column.Name);
                        if (text != null)
                        {
                            column.HeaderText = text;
                        }
                    }
                }
                else
                {
                    text = Find(table, control.Name);
                    if (text != null)
                    {
                        control.Text = text;
                    }
                }
                if (control.ContextMenuStrip != null)
                {
                    SetItems(control.ContextMenuStrip.Items, table);
                }
                // Recursion covers every child at any depth, including the children of strips and
                // grids.
                SetControls(control.Controls, table);
            }
        }

        private void SetItems(ToolStripItemCollection items, Dictionary<string, string> table)
        {
            foreach (ToolStripItem item in items)
            {
                string text = Find(table, item.Name);
                if (text != null)
                {
                    item.Text = text;
                }
                if (item is ToolStripDropDownItem)
                {
                    SetItems((item as ToolStripDropDownItem).DropDownItems, table);
                }
            }
        }

        private static string Find(Dictionary<string, string> table, string key)
        {
            string text;
            // A null key returns null instead of making TryGetValue throw ArgumentNullException.
            if (key != null && table.TryGetValue(key, out text))
            {
                return text;
            }
            return null;
        }

        /// <summary>
        /// 读取（并缓存）语言文件；相对路径以程序目录为基准
        /// </summary>
        private static Dictionary<string, string> GetTable(string lang, string langPath)
        {
            // A relative path is resolved against the application base directory, not the current
            // directory; with "Lang" and "EN" the file is Lang\EN.txt under that base.
            string dir = Path.IsPathRooted(langPath) ? langPath : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, langPath);
            string file = Path.Combine(dir, lang + ".txt");
            lock (_tables)
            {
                Dictionary<string, string> table;
                if (!_tables.TryGetValue(file, out table))
                {
                    table = new Dictionary<string, string>();
                    // A missing file caches an empty table, so every lookup returns the default
                    // text until the process restarts.
                    if (File.Exists(file))
                    {
                        foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
                        {
                            int index = line.IndexOf('=');
                            // Lines starting with # after leading spaces, lines without '=' and
                            // lines starting with '=' are skipped. "btnOK = OK" gives key "btnOK"
                            // and value "OK", "a=b=c" gives the value "b=c", and a later duplicate
                            // key overwrites the earlier one.
                            if (line.TrimStart().StartsWith("#") || index <= 0)
                            {
                                continue;
                            }
                            table[line.Substring(0, index).Trim()] = line.Substring(index + 1).Trim();
                        }
                    }
                    _tables[file] = table;
                }
                return table;
            }
        }

        #endregion
    }
}
