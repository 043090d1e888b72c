/*
 * A shared dropdown list that filters a dictionary by the prefix typed into one text box at a
 * time. It writes the chosen name into that box and the chosen code into the box's Tag.
 * GetInstance hands out a single instance, setOwner hooks the box's TextChanged and KeyDown, and
 * loadData fills the dictionary. Each keystroke reruns filter. Enter, double-click or Escape end
 * the session through Pick or CloseInput, which unhook the box and remove the control from the
 * owner collection.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ELBEREX.EmrSysDAL;
using MySqlConnector;

namespace ELBEREX.EmrSysCom
{
    /// <summary>
    /// 浮动输入法：按拼音码过滤字典，选中后名称填入文本框，编码放入其Tag
    /// </summary>
    public class UCInput : UserControl
    {
        /// <summary>
        /// The single instance; it is rebuilt only after it has been disposed.
        /// </summary>
        private static UCInput m_instance;
        private ListView lvDict;
        private DataTable m_dtDict = new DataTable();
        private Control.ControlCollection m_ctrlOwner;
        private TextBox m_txtOwner;

        private UCInput()
        {
            this.lvDict = new ListView();
            this.lvDict.Dock = DockStyle.Fill;
            this.lvDict.View = View.Details;
            this.lvDict.FullRowSelect = true;
            this.lvDict.HideSelection = false;
            this.lvDict.MultiSelect = false;
            this.lvDict.Columns.Add("名称", 190);
            this.lvDict.Columns.Add("拼音码", 90);
            this.lvDict.DoubleClick += new EventHandler(this.lvDict_DoubleClick);
            // The list's KeyDown uses the text box handler, so the arrow, Enter and Escape keys
            // work the same whether focus is in the list or in the box.
            this.lvDict.KeyDown += new KeyEventHandler(this.txtOwner_KeyDown);
            this.Controls.Add(this.lvDict);
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Size = new Size(300, 200);
        }

        /// <summary>
        /// 所有文本框共用的一个输入法
        /// </summary>
        public static UCInput GetInstance()
        {
            if (m_instance == null || m_instance.IsDisposed)
                m_instance = new UCInput();
            return m_instance;
        }

        /// <summary>
        /// 指定输入法所在的控件集合及要填写的文本框，并跟随该文本框的输入
        /// </summary>
        public void setOwner(Control.ControlCollection ctrlOwner, TextBox txtOwner)
        {
            // Unhooks any previous box first, so switching boxes, or calling again with the same
            // box, never leaves handlers subscribed twice. This method does not add the control to
            // ctrlOwner.
            DetachOwner();
            m_ctrlOwner = ctrlOwner;
            m_txtOwner = txtOwner;
            m_txtOwner.TextChanged += new EventHandler(this.txtOwner_TextChanged);
            m_txtOwner.KeyDown += new KeyEventHandler(this.txtOwner_KeyDown);
        }

        /// <summary>
        /// 载入字典：USER为用户表，其余为emrcpoe_dict_detail中该类别的字典
        /// </summary>
        public void loadData(string strDict, string strClassCode, string strFilter)
        {
            if (strDict == "USER")
                m_dtDict = DALUseSpecial.Query("select USER_ID as CODE,USER_NAME as NAME,INPUT_CODE from users order by INPUT_CODE", "HISConnect").Tables[0];
            else
                m_dtDict = DALUseSpecial.Query("select DICT_CODE as CODE,DICT_NAME as NAME,INPUT_CODE from emrcpoe_dict_detail where CLASS_CODE=@class order by ORDER_NO",
                    "HISConnect", new MySqlParameter("@class", strClassCode)).Tables[0];
        }

        /// <summary>
        /// 列出拼音码以文本框内容开头的字典项
        /// </summary>
        public void filter()
        {
            // Matching is a case-insensitive prefix test on INPUT_CODE; empty text matches every
            // row, so the full dictionary is listed.
            string strText = m_txtOwner.Text.ToUpper();
            lvDict.BeginUpdate();
            lvDict.Items.Clear();
            foreach (DataRow dr in m_dtDict.Rows)
            {
                if (dr["INPUT_CODE"].ToString().ToUpper().StartsWith(strText))
                {
                    ListViewItem item = new ListViewItem(new string[] { dr["NAME"].ToString(), dr["INPUT_CODE"].ToString() });
                    item.Tag = dr["CODE"].ToString();
                    lvDict.Items.Add(item);
                }
            }
            // Preselecting the first match lets Enter accept it without using the arrow keys.
            if (lvDict.Items.Count > 0)
                lvDict.Items[0].Selected = true;
            lvDict.EndUpdate();
        }

        private void txtOwner_TextChanged(object sender, EventArgs e)
        {
            filter();
        }

        private void txtOwner_KeyDown(object sender, KeyEventArgs e)
        {
            int nIndex = lvDict.SelectedIndices.Count > 0 ? lvDict.SelectedIndices[0] : -1;
            switch (e.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                    // With no selection nIndex starts at -1, so Down selects row 0 and Up does
                    // nothing; moves past either end are ignored.
                    nIndex += e.KeyCode == Keys.Up ? -1 : 1;
                    if (nIndex >= 0 && nIndex < lvDict.Items.Count)
                    {
                        lvDict.Items[nIndex].Selected = true;
                        lvDict.EnsureVisible(nIndex);
                    }
                    e.Handled = true;
                    break;
                case Keys.Enter:
                    // Enter with an empty list does nothing, but the key is still marked handled.
                    if (nIndex >= 0) Pick(lvDict.Items[nIndex]);
                    e.Handled = true;
                    break;
                case Keys.Escape:
                    CloseInput();
                    e.Handled = true;
                    break;
            }
        }

        private void lvDict_DoubleClick(object sender, EventArgs e)
        {
            if (lvDict.SelectedItems.Count > 0) Pick(lvDict.SelectedItems[0]);
        }

        private void Pick(ListViewItem item)
        {
            // The box must be saved before CloseInput, which clears m_txtOwner. Writing Text after
            // unhooking also stops TextChanged from refiltering the list.
            TextBox txtOwner = m_txtOwner;
            CloseInput();
            txtOwner.Text = item.Text;
            txtOwner.Tag = item.Tag;
        }

        private void CloseInput()
        {
            TextBox txtOwner = m_txtOwner;
            DetachOwner();
            // Removal uses the collection from the last setOwner call, and that reference stays
            // set afterwards.
            if (m_ctrlOwner != null) m_ctrlOwner.Remove(this);
            if (txtOwner != null) txtOwner.Focus();
        }

        private void DetachOwner()
        {
            if (m_txtOwner == null) return;
            m_txtOwner.TextChanged -= new EventHandler(this.txtOwner_TextChanged);
            m_txtOwner.KeyDown -= new KeyEventHandler(this.txtOwner_KeyDown);
            m_txtOwner = null;
        }
    }
}
