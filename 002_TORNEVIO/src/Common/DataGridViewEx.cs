/*
 * Subclasses the Windows Forms grid with read-only, double-buffered defaults and patches how
 * combo-box and check-box cells display. Formatting swaps a combo cell's value for the
 * DisplayMember of the DataSource item whose ValueMember matches it. Painting draws a checked box
 * when the cell value, as text, equals the column's TrueValue.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace TORNEVIO.Common
{
    public class DataGridViewEx : DataGridView
    {
        public DataGridViewEx()
            : base()
        {
            //解决闪烁问题
            this.DoubleBuffered = true;
            // No new-row line is shown at the bottom, so each visible row is a data row.
            this.AllowUserToAddRows = false;
            this.ReadOnly = true;
        }

        /// <summary>
        /// Mono 的组合框单元格不把值换成列 DataSource 的 DisplayMember：按 ValueMember 查到后显示 DisplayMember
        /// </summary>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            DataGridViewComboBoxColumn column = e.ColumnIndex >= 0 && e.RowIndex >= 0 ? Columns[e.ColumnIndex] as DataGridViewComboBoxColumn : null;
            if (column == null || column.DataSource == null || e.Value == null) return;
            PropertyDescriptorCollection properties = ListBindingHelper.GetListItemProperties(column.DataSource);
            PropertyDescriptor value = properties.Find(column.ValueMember, true), display = properties.Find(column.DisplayMember, true);
            if (value == null || display == null) return;
            foreach (object item in (IEnumerable)ListBindingHelper.GetList(column.DataSource))
            {
                // Both sides are compared as text, so an int 3 matches a string "3". The first
                // match wins, and no match leaves the value unchanged.
                if (Convert.ToString(value.GetValue(item)) == Convert.ToString(e.Value))
                {
                    e.Value = display.GetValue(item);
                    e.FormattingApplied = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Mono 的复选框单元格只对 bool/CheckState 值画勾：值等于列的 TrueValue（如 int 列的 "1"）时补画勾
        /// </summary>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            DataGridViewCheckBoxColumn column = e.ColumnIndex >= 0 && e.RowIndex >= 0 ? Columns[e.ColumnIndex] as DataGridViewCheckBoxColumn : null;
            // Header cells (index -1) are skipped. Equals holds only when TrueValue is a string
            // such as "1" and the value's text matches it.
            if (e.Handled || column == null || !Equals(column.TrueValue, Convert.ToString(e.Value))) return;
            e.Paint(e.ClipBounds, e.PaintParts);
            // Centers a 13-pixel box: a cell 60 wide at X=100 puts it at 100+(60-13)/2=123.
            CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(e.CellBounds.X + (e.CellBounds.Width - 13) / 2, e.CellBounds.Y + (e.CellBounds.Height - 13) / 2), CheckBoxState.CheckedNormal);
            e.Handled = true;
        }
    }
}
