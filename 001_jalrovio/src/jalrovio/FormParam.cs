/*
 * Shows an editable grid over a caller-supplied DataTable and writes the edits back into that same
 * table. Each table row becomes one grid row with two groups of three cells: a read-only label
 * built from a per-model prefix and the row index, an execute flag, and a subscript value.
 * InitTable builds the columns and labels, Load_Info fills the other cells from table columns 0 to
 * 3, and Save_Config copies them back, returning false if a value will not convert. Confirm closes
 * the form only after a successful save. Reset clears the table first and then reloads the grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace jalrovio
{
    /// <summary>
    /// 执行配置(读写角标）设置
    /// </summary>
    public partial class FormParam : Form
    {
        /// <summary>
        /// This holds the caller's DataTable instance, so Save_Config and the Reset button write
        /// straight into it. Its columns 0 to 3 map to grid cells 1, 2, 4 and 5.
        /// </summary>
        private readonly DataTable paramTable;

        /// <summary>
        /// 构造函数 需要传入dataTable
        /// </summary>
        /// <param name="table">采集分析系统参数信息</param>
        public FormParam(DataTable table)
        {
            InitializeComponent();
            paramTable = table;
            // InitTable runs here and again inside Load_Info, so the grid is built twice before
            // the form appears; each pass clears and rebuilds the grid.
            InitTable();
            Load_Info();
        }

        /// <summary>
        /// 初始化表格信息和表头
        /// </summary>
        private void InitTable()
        {
            // Clearing the rows and columns throws away any grid edits not yet saved, so every
            // caller of InitTable loses pending changes.
            paramGridView.Rows.Clear();
            paramGridView.Columns.Clear();
            paramGridView.RowHeadersVisible = false;
            #region 初始化表格列
            //第一行
            DataGridViewTextBoxColumn descolumn = new DataGridViewTextBoxColumn();
            descolumn.HeaderText = "";
            descolumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            descolumn.Width = 60;
            descolumn.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            descolumn.ReadOnly = true;
            descolumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            paramGridView.Columns.Add(descolumn);

            DataGridViewCheckBoxColumn rWSelect = new DataGridViewCheckBoxColumn();
            rWSelect.HeaderText = "是否执行";
            rWSelect.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            rWSelect.Width = 100;
            rWSelect.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            rWSelect.SortMode = DataGridViewColumnSortMode.NotSortable;
            paramGridView.Columns.Add(rWSelect);

            DataGridViewTextBoxColumn addrColumn = new DataGridViewTextBoxColumn();
            addrColumn.HeaderText = "角标";
            addrColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            addrColumn.Width = 100;
            addrColumn.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            addrColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            paramGridView.Columns.Add(addrColumn);

            //第二行
            DataGridViewTextBoxColumn descolumn1 = new DataGridViewTextBoxColumn();
            descolumn1.HeaderText = "";
            descolumn1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            descolumn1.Width = 60;
            descolumn1.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            descolumn1.ReadOnly = true;
            descolumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
            paramGridView.Columns.Add(descolumn1);

            DataGridViewTextBoxColumn wRSelect1 = new DataGridViewTextBoxColumn();
            wRSelect1.HeaderText = "是否执行";
            wRSelect1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            wRSelect1.Width = 100;
            wRSelect1.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            wRSelect1.SortMode = DataGridViewColumnSortMode.NotSortable;
            paramGridView.Columns.Add(wRSelect1);

            DataGridViewTextBoxColumn addrColumn1 = new DataGridViewTextBoxColumn();
            addrColumn1.HeaderText = "角标";
            addrColumn1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            addrColumn1.Width = 100;
            addrColumn1.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            addrColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
            paramGridView.Columns.Add(addrColumn1);


            // This loop indexes grid columns by the table's column count, so the table must not
            // have more than the six grid columns, or the index goes out of range.
            for (int i = 0; i < paramTable.Columns.Count; i++)
            {
                paramGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            #endregion

            #region 加载行
            for (int i = 0; i < paramTable.Rows.Count; i++)
            {
                DataGridViewRow newrow = new DataGridViewRow();
                paramGridView.Rows.Add(newrow);
                // Labels come from a two-entry prefix array chosen by the current model: entry 0
                // labels the first group and entry 1 the second, so row 3 with prefix P is
                // labelled P3.
                paramGridView.Rows[i].Cells[0].Value = ItemCatalog.LadderTables.ModelPrefixes[ProjectModel.AppSettings.Model][0] + i.ToString();
                paramGridView.Rows[i].Cells[3].Value = ItemCatalog.LadderTables.ModelPrefixes[ProjectModel.AppSettings.Model][1] + i.ToString();
            }
            #endregion

        }

        /// <summary>
        /// 表格数据加载
        /// </summary>
        private void Load_Info()
        {
            InitTable();
            for (int i = 0; i < paramTable.Rows.Count; i++)
            {
                // A blank value becomes false; any other value must parse as an integer, with
                // positive values shown as checked, so "2" is checked and "0" is not. Text that is
                // not numeric throws during construction.
                paramGridView.Rows[i].Cells[1].Value = string.IsNullOrEmpty(paramTable.Rows[i][0].ToString().Trim()) ? false : Convert.ToInt32(paramTable.Rows[i][0]) > 0;
                paramGridView.Rows[i].Cells[2].Value = paramTable.Rows[i][1];
                // The second flag is a text cell rather than a checkbox, so a blank table value is
                // shown as "0" to make it parse as an integer on save.
                paramGridView.Rows[i].Cells[4].Value = string.IsNullOrEmpty(paramTable.Rows[i][2].ToString().Trim()) ? "0" : paramTable.Rows[i][2];
                paramGridView.Rows[i].Cells[5].Value = paramTable.Rows[i][3];
                paramGridView.Rows[i].HeaderCell.Value = i.ToString();
            }
        }

        /// <summary>
        /// 取消设置
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void cancelBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 更新配置
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void updateBtn_Click(object sender, EventArgs e)
        {
            if (!Save_Config())
            {
                // On a failed save the form stays open so the user can correct the value; rows
                // written before the failure keep their new values in the table.
                MessageBox.Show("[ERROR-08085]设置不能存在非法字符");
                return;
            }
            Close();
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <returns></returns>
        private bool Save_Config()
        {
            bool result = true;
            try
            {
                for (int i = 0; i < paramTable.Rows.Count; i++)
                {
                    // A checked box is stored as 1 and an unchecked one as 0, which Load_Info
                    // reads back as positive or not.
                    paramTable.Rows[i][0] = Convert.ToBoolean(paramGridView.Rows[i].Cells[1].Value) ? 1 : 0;
                    paramTable.Rows[i][1] = paramGridView.Rows[i].Cells[2].Value;
                    // This cell is free text, so a non-integer entry such as "x" throws
                    // FormatException here and Save_Config returns false.
                    paramTable.Rows[i][2] = Convert.ToInt32(paramGridView.Rows[i].Cells[4].Value);
                    paramTable.Rows[i][3] = paramGridView.Rows[i].Cells[5].Value;
                }
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 窗口加载事件
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void FormParam_Load(object sender, EventArgs e)
        {
        }

        private void ReSetBtn_Click(object sender, EventArgs e)
        {
            // These writes change the caller's table immediately, so pressing Cancel afterwards
            // still leaves every row cleared to "0" and empty subscripts.
            for (int i = 0; i < paramTable.Rows.Count; i++)
            {
                //是否执行
                paramTable.Rows[i][0] = "0";
                //角标
                paramTable.Rows[i][1] = "";
                //是否执行
                paramTable.Rows[i][2] = "0";
                //角标
                paramTable.Rows[i][3] = "";
            }
            // The grid is rebuilt from the cleared table, so edits the user typed before Reset are
            // discarded.
            Load_Info();
        }

        private void paramGridView_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
