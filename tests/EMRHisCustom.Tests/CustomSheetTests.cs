/*
 * Drives the template window 检查检验模版 against the HIS database. Each test seeds its own templates
 * with NewMenu, opens the window for a fresh current patient through Open, then works its buttons
 * and dialogs and checks both the grids and the stored rows. Input codes come from Data.NewId, so
 * tests sharing one database can pick out their own rows by MENU_ID or input code. Dialogs are
 * handled by the handlers passed to Answers, and the tests compare the messages it collects with
 * the exact texts the window shows.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using ELBEREX.EMRHisCustom;
using Xunit;

namespace EMRHisCustom.Tests
{
    /// <summary>The template dialog 检查检验模版 and its add dialogs.</summary>
    public class CustomSheetTests
    {
        /// <summary>
        /// Adds a template with the given department and input code, owned by Data.UserID, with two
        /// items (lab item JY001 and chest film FS001), and returns its id. The id is one past the
        /// largest MENU_ID. On an empty menu_dict the max is SQL NULL, Data.Single gives null and
        /// Convert.ToInt32(null) is 0, so the first id is 1.
        /// </summary>
        private static int NewMenu(string deptCode, string inputCode)
        {
            int id = Convert.ToInt32(Data.Single("select max(menu_id) from menu_dict")) + 1;
            Data.Exec("insert into menu_dict values(@p0,@p1,'备注',@p2,@p3,@p4)", id, "模版" + inputCode, inputCode, deptCode, Data.UserID);
            Data.Exec("insert into menu_detail values(@p0,'JY001','L01','检验','血常规五分类','血液检查',NULL,'')", id);
            Data.Exec("insert into menu_detail values(@p0,'FS001','FS','检查','胸部正位片','普通放射',NULL,'胸部')", id);
            return id;
        }

        /// <summary>
        /// Loads a fresh patient into the session through Data.NewPatient before the form is made,
        /// then shows the form.
        /// </summary>
        private static frmCustomSheet Open()
        {
            Data.NewPatient();
            frmCustomSheet form = new frmCustomSheet();
            form.Show();
            Ui.Pump();
            return form;
        }

        private static GridView Menus(frmCustomSheet form) { return Ui.Field<GridView>(form, "gvMenu"); }

        /// <summary>
        /// First throws when the id is not among the grid's rows, for example when a filter hides
        /// that template.
        /// </summary>
        private static void Focus(frmCustomSheet form, int menuId)
        {
            GridView view = Menus(form);
            view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(i => Convert.ToInt32(view.GetDataRow(i)["MENU_ID"]) == menuId);
        }

        /// <summary>
        /// Typing into the input-code box is what narrows the template grid, as the first test
        /// checks.
        /// </summary>
        private static void Filter(frmCustomSheet form, string inputCode)
        {
            Ui.Type(Ui.Field<TextBox>(form, "txtINPUT_CODE"), inputCode);
        }

        [Fact]
        public void ListsOwnDepartmentAndHospitalTemplatesAndFiltersByInputCode()
        {
            string code = Data.NewId("M");
            int own = NewMenu(Data.DeptCode, code + "A");
            int hospital = NewMenu("*", code + "B");
            int other = NewMenu(Data.NewId(""), code + "C");
            frmCustomSheet form = Open();
            GridView view = Menus(form);

            // Rows are read through the view, so DEPT_CODE holds what the window lists: the seeded
            // department's name 测试科 for its own template, and 全院 for the code *.
            DataRow[] rows = Enumerable.Range(0, view.RowCount).Select(view.GetDataRow).ToArray();
            Assert.Equal("测试科", rows.Single(r => Convert.ToInt32(r["MENU_ID"]) == own)["DEPT_CODE"]);
            Assert.Equal("全院", rows.Single(r => Convert.ToInt32(r["MENU_ID"]) == hospital)["DEPT_CODE"]);
            // A template of another department is not listed at all.
            Assert.DoesNotContain(rows, r => Convert.ToInt32(r["MENU_ID"]) == other);

            // All three seeded codes share the prefix code, so filtering by code+B leaves exactly
            // the hospital-wide template.
            Filter(form, code + "B");
            Assert.Equal(1, view.RowCount);
            Assert.Equal(hospital, Convert.ToInt32(view.GetDataRow(0)["MENU_ID"]));
            form.Close();
        }

        [Fact]
        public void FocusedTemplateShowsItsItemsTicked()
        {
            int menu = NewMenu(Data.DeptCode, Data.NewId("M"));
            frmCustomSheet form = Open();
            Focus(form, menu);

            GridView items = Ui.Field<GridView>(form, "gvMenuDetail");
            // Items come in the order NewMenu inserted them.
            Assert.Equal(2, items.RowCount);
            Assert.Equal(new[] { "血常规五分类", "胸部正位片" }, Enumerable.Range(0, 2).Select(i => items.GetDataRow(i)["ITEM_NAME"].ToString()));
            // Every item of a freshly loaded template starts ticked.
            Assert.All(form.m_dtMenuDetail.Rows.Cast<DataRow>(), r => Assert.Equal("1", r["SELECT_FLAG"].ToString()));
            // The GridControl holds one DataGridView, and the first row's tick cell formats the
            // stored 1 as the bool true.
            DataGridView grid = Ui.All<DataGridView>(Ui.Field<GridControl>(form, "gcMenuDetail")).Single();
            Assert.Equal(true, grid.Rows[0].Cells["SELECT_FLAG"].FormattedValue);
            form.Close();
        }

        [Fact]
        public void AddTemplateNeedsANameAndStoresTheDepartment()
        {
            frmCustomSheet form = Open();
            string code = Data.NewId("N");
            using (Answers answers = new Answers(
                dialog =>
                {
                    // The inner Answers, with no handlers, catches the refusal on an empty name.
                    // The dialog stays open, so the same handler can go on to fill it in.
                    using (Answers empty = new Answers())
                    {
                        Ui.Click(Ui.Field<Control>(dialog, "spbtnConfirm"));
                        Assert.Equal(new[] { "模版名称不能为空!" }, empty.Messages);
                        Assert.True(dialog.Visible);
                    }
                    Ui.Field<TextBox>(dialog, "txtMenuName").Text = "新模版";
                    Ui.Field<TextBox>(dialog, "txtInputCode").Text = code;
                    Ui.Click(Ui.Field<Control>(dialog, "spbtnConfirm"));
                }))
            {
                Ui.Click(Ui.Field<Control>(form, "spbtnMenuAdd"));
                Assert.Equal(new[] { "添加成功!" }, answers.Messages);
            }
            // The stored department is the session user's, since the dialog has no field for it,
            // and the new template becomes the focused row.
            Assert.Equal(Data.DeptCode, Data.Single("select DEPT_CODE from menu_dict where INPUT_CODE=@p0", code));
            Assert.Equal("新模版", Menus(form).GetDataRow(Menus(form).FocusedRowHandle)["MENU_NAME"]);

            // Cancel stores nothing, so the count of this name and code stays 1.
            using (new Answers(dialog => Ui.Click(Ui.Field<Control>(dialog, "spbtnCancel"))))
                Ui.Click(Ui.Field<Control>(form, "spbtnMenuAdd"));
            Assert.Equal(1, Data.Count("select count(*) from menu_dict where MENU_NAME='新模版' and INPUT_CODE=@p0", code));

            // With the list filtered to code, the next template gets a different fresh input code.
            // It is added but filtered out, so the focused handle points at no data row and
            // GetDataRow gives null.
            Filter(form, code);
            using (new Answers(dialog =>
                {
                    Ui.Field<TextBox>(dialog, "txtMenuName").Text = "滤外模版";
                    Ui.Field<TextBox>(dialog, "txtInputCode").Text = Data.NewId("X");
                    Ui.Click(Ui.Field<Control>(dialog, "spbtnConfirm"));
                }))
                Ui.Click(Ui.Field<Control>(form, "spbtnMenuAdd"));
            Assert.Null(Menus(form).GetDataRow(Menus(form).FocusedRowHandle));
            form.Close();
        }

        [Fact]
        public void DeleteTemplateRemovesItAndItsItemsTogether()
        {
            int menu = NewMenu(Data.DeptCode, Data.NewId("M"));
            frmCustomSheet form = Open();
            Focus(form, menu);

            // Renaming menu_detail away makes deleting the items fail. Both the template row and
            // its two items are then found still stored, so the template is not removed without
            // its items.
            Data.Exec("rename table menu_detail to menu_detail_away");
            try
            {
                using (new Answers(Answers.Press("Yes")))
                    Ui.Click(Ui.Field<Control>(form, "spbtnMenuDelete"));
            }
            finally
            {
                // The finally block restores the table even when the click throws, since the
                // second half of this test and later tests need it.
                Data.Exec("rename table menu_detail_away to menu_detail");
            }
            Assert.Equal(1, Data.Count("select count(*) from menu_dict where MENU_ID=@p0", menu));
            Assert.Equal(2, Data.Count("select count(*) from menu_detail where MENU_ID=@p0", menu));

            using (Answers answers = new Answers(Answers.Press("Yes")))
            {
                Ui.Click(Ui.Field<Control>(form, "spbtnMenuDelete"));
                // Last is used because a question comes before the success message.
                Assert.Equal("删除成功!", answers.Messages.Last());
            }
            Assert.Equal(0, Data.Count("select count(*) from menu_dict where MENU_ID=@p0", menu));
            Assert.Equal(0, Data.Count("select count(*) from menu_detail where MENU_ID=@p0", menu));
            form.Close();
        }

        [Fact]
        public void AddItemsStoresExamAndLabItemsWithTheirClass()
        {
            int menu = NewMenu(Data.DeptCode, Data.NewId("M"));
            // Emptying the template first leaves exactly the two items added through the dialog.
            Data.Exec("delete from menu_detail where MENU_ID=@p0", menu);
            frmCustomSheet form = Open();
            Focus(form, menu);
            using (new Answers(dialog =>
            {
                // The title ends with the template name, which NewMenu builds as 模版 plus the input
                // code.
                Assert.Equal("添加模版项目 --模版" + Data.Single("select INPUT_CODE from menu_dict where MENU_ID=@p0", menu), dialog.Text);
                ListView list = Ui.Field<ListView>(dialog, "lvItem");
                // The list starts on lab items, and SubItems[1] holds the item name.
                list.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "网织红细胞计数").Selected = true;
                Ui.Click(Ui.Field<Control>(dialog, "spbtnAdd"));
                // After rbExam is ticked, the list is searched again for an exam item.
                Ui.Field<RadioButton>(dialog, "rbExam").Checked = true;
                Ui.Pump();
                list.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "头颅CT平扫").Selected = true;
                // The part is chosen after the exam item and before Add, so it is stored with that
                // item. The lab item keeps an empty part, not NULL.
                Ui.Field<ComboBox>(dialog, "cmbPart").SelectedItem = "头部";
                Ui.Click(Ui.Field<Control>(dialog, "spbtnAdd"));
                Ui.Click(Ui.Field<Control>(dialog, "spbtnConfirm"));
            }))
                Ui.Click(Ui.Field<Control>(form, "spbtnDetailAdd"));

            // Ordering by ITEM_TYPE puts 检查 before 检验, so row 0 is the CT item.
            DataTable stored = Data.Table("select ITEM_CODE,ITEM_CLASS,ITEM_TYPE,ITEM_NAME,ITEM_CLASS_NAME,PART from menu_detail where MENU_ID=@p0 order by ITEM_TYPE", menu);
            Assert.Equal(new object[] { "CT001", "CT", "检查", "头颅CT平扫", "CT", "头部" }, stored.Rows[0].ItemArray);
            Assert.Equal(new object[] { "JY002", "L01", "检验", "网织红细胞计数", "血液检查", "" }, stored.Rows[1].ItemArray);
            Assert.Equal(2, Ui.Field<GridView>(form, "gvMenuDetail").RowCount);
            // After adding, every item of the reloaded template is ticked again.
            Assert.All(form.m_dtMenuDetail.Rows.Cast<DataRow>(), r => Assert.Equal("1", r["SELECT_FLAG"].ToString()));
            form.Close();
        }

        [Fact]
        public void DeleteItemRemovesOnlyThatItem()
        {
            int menu = NewMenu(Data.DeptCode, Data.NewId("M"));
            frmCustomSheet form = Open();
            Focus(form, menu);
            GridView items = Ui.Field<GridView>(form, "gvMenuDetail");
            // The chest film is focused by its code rather than by its position.
            items.FocusedRowHandle = Enumerable.Range(0, 2).First(i => items.GetDataRow(i)["ITEM_CODE"].ToString() == "FS001");

            using (Answers answers = new Answers(Answers.Press("Yes")))
            {
                Ui.Click(Ui.Field<Control>(form, "spbtnDetailDelete"));
                // The question names the item by ITEM_NAME, and the success message follows it.
                Assert.Equal(new[] { "确定要删除模版子项项目名称为:胸部正位片 的模版子项?", "删除成功!" }, answers.Messages);
            }
            // Single returns the first column of the only remaining row, which is JY001.
            Assert.Equal("JY001", Data.Single("select ITEM_CODE from menu_detail where MENU_ID=@p0", menu));
            Assert.Equal(1, items.RowCount);
            form.Close();
        }

        [Fact]
        public void OkKeepsTheTickedItemsAndCancelSaysCancel()
        {
            int menu = NewMenu(Data.DeptCode, Data.NewId("M"));
            // The form is shown modally here, so the patient must be in the session before
            // ShowDialog.
            Data.NewPatient();
            frmCustomSheet form = new frmCustomSheet();
            DialogResult result;
            // The handler runs while the form is open as a dialog, and it works on the form
            // itself.
            using (new Answers(dialog =>
            {
                Focus(form, menu);
                DataGridView grid = Ui.All<DataGridView>(Ui.Field<GridControl>(form, "gcMenuDetail")).Single();
                // OnCellClick is protected, so it is called through reflection. Clicking the tick
                // of row 0 unticks JY001.
                typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["SELECT_FLAG"].Index, 0) });
                Ui.Click(Ui.Field<Control>(dialog, "spbtnConfirm"));
            }))
                result = form.ShowDialog();
            // Confirm closes with OK and keeps the table and its ticks: 0 for the clicked row and
            // 1 for the other.
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(new[] { "0", "1" }, form.m_dtMenuDetail.Rows.Cast<DataRow>().Select(r => r["SELECT_FLAG"].ToString()));

            form = new frmCustomSheet();
            // A new form closed with Cancel returns Cancel.
            using (new Answers(dialog => Ui.Click(Ui.Field<Control>(dialog, "spbtnCancel"))))
                result = form.ShowDialog();
            Assert.Equal(DialogResult.Cancel, result);
        }
    }
}
