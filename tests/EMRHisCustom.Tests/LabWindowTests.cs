/*
 * Tests the lab and exam request window inside the host form built by the program's private
 * CreateLabHost, which OpenHost reaches through reflection. Each test loads a fresh patient with
 * Data.NewPatient and may seed stored requests with StoredExam and StoredLab. It then opens the
 * host and works the trees, grids, code-entry popup and buttons, checking the window's tables and
 * the rows in exam_appoints and lab_test_master. The tests treat the seeded priority as status: 0
 * with no order serial is a draft, 1 is submitted and 4 is voided. Close answers No to the save
 * questions, so leftover changes are dropped.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using ELBEREX.EMRHisCustom;
using ELBEREX.EmrSysCom;
using Xunit;

namespace EMRHisCustom.Tests
{
    /// <summary>The lab/exam request window 检验检查申请 in the start's host form.</summary>
    public class LabWindowTests
    {
        public static Form OpenHost()
        {
            // CreateLabHost is private and static, so it is looked up by name on the Program type
            // of the window's assembly and invoked with no arguments.
            Form host = (Form)typeof(frmOperationApply).Assembly.GetType("ELBEREX.EMRHisCustom.Program")
                .GetMethod("CreateLabHost", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            host.Show();
            Ui.Pump();
            return host;
        }

        /// <summary>
        /// Single throws unless exactly one UCHisCustomLab sits directly on the host.
        /// </summary>
        public static UCHisCustomLab Lab(Form host) { return host.Controls.OfType<UCHisCustomLab>().Single(); }
        public static GridView Exams(UCHisCustomLab lab) { return Ui.Field<GridView>(lab, "gridViewExam"); }
        public static GridView Labs(UCHisCustomLab lab) { return Ui.Field<GridView>(lab, "gridViewLab"); }
        public static DataTable ExamTable(UCHisCustomLab lab) { return Ui.Field<DataTable>(lab, "m_dtExamApply"); }
        public static DataTable LabTable(UCHisCustomLab lab) { return Ui.Field<DataTable>(lab, "m_dtLabApply"); }
        /// <summary>
        /// Each named GridControl holds exactly one DataGridView. The tests drive it for cell
        /// clicks, formatting and editing.
        /// </summary>
        public static DataGridView Grid(UCHisCustomLab lab, string gridControl) { return Ui.All<DataGridView>(Ui.Field<GridControl>(lab, gridControl)).Single(); }

        /// <summary>
        /// Stores a chest film request for visit 1 of the patient, with order code E001 and cost
        /// 90, and returns its fresh EXAM_NO. A null orderSn leaves ORDER_SN NULL, which with
        /// priority 0 makes a draft. Submitted and voided rows are given a serial and priority 1 or
        /// 4.
        /// </summary>
        public static string StoredExam(string patient, int priority, string orderSn = null)
        {
            string no = Data.NewId("X");
            Data.Exec("insert into exam_appoints(EXAM_NO,PATIENT_ID,VISIT_ID,EXAM_CLASS,EXAM_CLASS_CODE,EXAM_SUB_CLASS,EXAM_ITEM_CODE,EXAM_PART,PERFORMED_BY,ORDER_CODE,ORDER_SN,COSTS,REQ_DATE_TIME,REQ_PHYSICIAN,PRIORITY_INDICATOR)"
                + " values(@p0,@p1,1,'普通放射','FS','胸部正位片','FS001','胸部','0301','E001',@p2,90,@p3,@p4,@p5)", no, patient, orderSn, new DateTime(2026, 12, 3), Data.UserID, priority);
            return no;
        }

        /// <summary>
        /// Stores a blood count lab request: item JY001, specimen 静脉血, note 正常, order code Y001,
        /// cost 23.5, ITEM_NO 1. It returns the fresh TEST_NO.
        /// </summary>
        public static string StoredLab(string patient, int priority, string orderSn = null)
        {
            string no = Data.NewId("L");
            Data.Exec("insert into lab_test_master(TEST_NO,ITEM_NO,PATIENT_ID,VISIT_ID,ITEM_NAME,ITEM_CODE,SPECIMEN,NOTES_FOR_SPCM,PERFORMED_BY,ORDER_CODE,ORDER_SN,COSTS,ORDERING_PROVIDER,REQUESTED_DATE_TIME,PRIORITY_INDICATOR)"
                + " values(@p0,1,@p1,1,'血常规五分类','JY001','静脉血','正常','0201','Y001',@p2,23.5,@p3,@p4,@p5)", no, patient, orderSn, Data.UserID, new DateTime(2026, 12, 3), priority);
            return no;
        }

        /// <summary>Double-clicks the tree node at this path.</summary>
        internal static void DoubleClickNode(TreeView tree, params string[] path)
        {
            // Each step of the path looks only among the children of the node matched before it.
            // First throws if a text is missing.
            TreeNodeCollection nodes = tree.Nodes;
            TreeNode node = null;
            foreach (string text in path)
            {
                node = nodes.Cast<TreeNode>().First(n => n.Text == text);
                nodes = node.Nodes;
            }
            tree.SelectedNode = node;
            Ui.Raise(tree, "OnDoubleClick", EventArgs.Empty);
        }

        /// <summary>Closes the window, not saving what is left unsaved.</summary>
        internal static void Close(Form host)
        {
            // Up to two No answers are given. Closing with changes asks once for exams and once
            // for labs, as the shell test shows, and No saves neither.
            using (new Answers(Answers.Press("No"), Answers.Press("No")))
                host.Close();
        }

        [Fact]
        public void OpenShowsPatientTreesAndRequests()
        {
            string patient = Data.NewPatient();
            string exam = StoredExam(patient, 1);
            string test = StoredLab(patient, 0);
            Form host = OpenHost();
            UCHisCustomLab lab = Lab(host);

            // The title carries the name of the session's department, which Data seeds.
            Assert.Equal("检验检查申请 --测试科", host.Text);
            Assert.Equal("测试病人", Ui.Field<TextBox>(lab, "txtName").Text);
            Assert.Equal("测试医生", Ui.Field<TextBox>(lab, "txtDoct").Text);
            Assert.Equal("胆囊结石", Ui.Field<TextBox>(lab, "txtDiagnosis").Text);
            TreeView tvLab = Ui.Field<TreeView>(lab, "tvLab");
            // The lab tree goes class, group, item, so the item sits two levels below 血液检查.
            Assert.Contains("血常规五分类", tvLab.Nodes.Cast<TreeNode>().First(n => n.Text == "血液检查").Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            TreeView tvExam = Ui.Field<TreeView>(lab, "tvExam");
            TreeNode subclass = tvExam.Nodes.Cast<TreeNode>().First(n => n.Text == "普通放射").Nodes[0];
            Assert.Equal("胸部平片", subclass.Text);
            Assert.Equal("胸部正位片", subclass.Nodes[0].Text);
            // Each seeded request appears as the first row of its grid.
            Assert.Equal(exam, Exams(lab).GetDataRow(0)["EXAM_NO"]);
            Assert.Equal(test, Labs(lab).GetDataRow(0)["TEST_NO"]);
            Close(host);
        }

        [Fact]
        public void DischargedPatientIsRefused()
        {
            Data.NewPatient(discharged: true);
            // The Answers scope is opened before the host, because the refusal appears while the
            // window opens.
            using (Answers answers = new Answers())
            {
                Form host = OpenHost();
                Assert.Equal(new[] { "该病人已经出院或者没有选中病人，不能进行检查申请！" }, answers.Messages);
                // Once refused, the window fills no tree, yet it still closes normally.
                Assert.Empty(Ui.Field<TreeView>(Lab(host), "tvLab").Nodes);
                Close(host);
            }
        }

        [Fact]
        public void DoubleClickedExamItemBecomesADraftRequest()
        {
            Data.NewPatient();
            Form host = OpenHost();
            UCHisCustomLab lab = Lab(host);
            DoubleClickNode(Ui.Field<TreeView>(lab, "tvExam"), "普通放射", "胸部平片", "胸部正位片");

            // Single checks that one double-click on an item node adds exactly one draft row.
            DataRow row = ExamTable(lab).Rows.Cast<DataRow>().Single();
            Assert.Equal("FS", row["EXAM_CLASS_CODE"]);
            Assert.Equal("FS001", row["EXAM_ITEM_CODE"]);
            Assert.Equal("0301", row["PERFORMED_BY"]);
            Assert.Equal("E001", row["ORDER_CODE"]);
            // Cost and priority come back as decimals, and the new row has priority 0, a draft.
            Assert.Equal(90m, row["COSTS"]);
            Assert.Equal(0m, row["PRIORITY_INDICATOR"]);
            Close(host);
        }

        [Fact]
        public void DoubleClickedLabItemBecomesADraftRequest()
        {
            Data.NewPatient();
            Form host = OpenHost();
            UCHisCustomLab lab = Lab(host);
            DoubleClickNode(Ui.Field<TreeView>(lab, "tvLab"), "血液检查", "血常规", "血常规五分类");
            // Double-clicking the group node 血常规 adds nothing, which Single below checks.
            DoubleClickNode(Ui.Field<TreeView>(lab, "tvLab"), "血液检查", "血常规");

            DataRow row = LabTable(lab).Rows.Cast<DataRow>().Single();
            Assert.Equal("JY001", row["ITEM_CODE"]);
            Assert.Equal("静脉血", row["SPECIMEN"]);
            Assert.Equal("0201", row["PERFORMED_BY"]);
            Assert.Equal("Y001", row["ORDER_CODE"]);
            Assert.Equal(23.5m, row["COSTS"]);
            Assert.Equal("正常", row["NOTES_FOR_SPCM"]);
            // The requesting doctor is the session user.
            Assert.Equal(Data.UserID, row["ORDERING_PROVIDER"]);
            Close(host);
        }

        [Fact]
        public void ExamAddPicksClassThenItemThenPartFromThePopup()
        {
            Data.NewPatient();
            Form host = OpenHost();
            UCHisCustomLab lab = Lab(host);
            Control panel = Ui.Field<Control>(lab, "panelPYInput");
            TextBox phone = Ui.Field<TextBox>(lab, "txtPhone");

            // Add opens the popup on the list of exam classes.
            Ui.Click(Ui.Field<Control>(lab, "spbtnExamAdd"));
            Assert.True(panel.Visible);
            Assert.Contains("超声多普勒", Enumerable.Range(0, Ui.Field<GridView>(lab, "gridViewPYInput").RowCount).Select(i => Ui.Field<GridView>(lab, "gridViewPYInput").GetDataRow(i)["ITEM_NAME"]));
            // Typing ct matches the class CT, whose name shows in the label.
            phone.Text = "ct";
            Assert.Equal("CT", Ui.Field<Label>(lab, "lblPyItemName").Text);
            // The first Enter takes the class and the second takes an item, so the popup stays
            // open for the part. Typing tb then picks 头部 and the popup closes.
            Ui.Key(phone, Keys.Enter);
            Ui.Key(phone, Keys.Enter);
            Assert.True(panel.Visible);
            phone.Text = "tb";
            Ui.Key(phone, Keys.Enter);
            Assert.False(panel.Visible);

            DataRow row = ExamTable(lab).Rows.Cast<DataRow>().Single();
            // The sub class, item code, order code and cost of 180 come from the chosen item.
            Assert.Equal(new object[] { "CT", "CT", "头颅CT平扫", "CT001", "头部", "0301", "E002", 180m },
                new[] { row["EXAM_CLASS"], row["EXAM_CLASS_CODE"], row["EXAM_SUB_CLASS"], row["EXAM_ITEM_CODE"], row["EXAM_PART"], row["PERFORMED_BY"], row["ORDER_CODE"], row["COSTS"] });

            // F9 on the class column reopens the popup for that column.
            Exams(lab).FocusedColumn = Exams(lab).Columns["EXAM_CLASS"];
            Ui.Raise(Grid(lab, "gcExam"), "OnKeyDown", new KeyEventArgs(Keys.F9));
            phone.Text = "ptfs";
            Ui.Key(phone, Keys.Enter);
            // Taking 普通放射 and escaping at the item step changes the class. The sub class, order
            // code and cost are cleared to DBNull, so no item of the old class stays on the row.
            Ui.Key(phone, Keys.Escape);
            Assert.Equal(new object[] { "普通放射", DBNull.Value, DBNull.Value, DBNull.Value }, new[] { row["EXAM_CLASS"], row["EXAM_SUB_CLASS"], row["ORDER_CODE"], row["COSTS"] });
            Close(host);
        }

        [Fact]
        public void LabAddAndF9InACellUseThePopup()
        {
            Data.NewPatient();
            Form host = OpenHost();
            UCHisCustomLab lab = Lab(host);
            Control panel = Ui.Field<Control>(lab, "panelPYInput");
            TextBox phone = Ui.Field<TextBox>(lab, "txtPhone");
            GridView py = Ui.Field<GridView>(lab, "gridViewPYInput");

            Ui.Click(Ui.Field<Control>(lab, "spbtnLabAdd"));
            // For lab items the fourth popup column is visible. It shows the performing department
            // by name, 检验科, while the row stores the code 0201.
            Assert.True(py.Columns[3].Visible);
            phone.Text = "WZ";
            Assert.Equal("检验科", py.GetDataRow(0)["PERFORMED_BY"]);
            Ui.Key(phone, Keys.Enter);
            Assert.False(panel.Visible);
            DataRow row = LabTable(lab).Rows.Cast<DataRow>().Single();
            Assert.Equal("网织红细胞计数", row["ITEM_NAME"]);
            Assert.Equal("0201", row["PERFORMED_BY"]);
            Assert.Equal(12m, row["COSTS"]);

            GridView view = Labs(lab);
            view.FocusedColumn = view.Columns["SPECIMEN"];
            DataGridView grid = Grid(lab, "gcLab");
            grid.Focus();
            grid.BeginEdit(true);
            Ui.Pump();
            // F9 from the cell editor of SPECIMEN opens the popup on specimens, with the fourth
            // column hidden.
            Ui.Key(grid.EditingControl, Keys.F9);
            Assert.True(panel.Visible);
            Assert.False(py.Columns[3].Visible);
            phone.Text = "NY";
            // Escape closes without taking NY, so the specimen stays 静脉血.
            Ui.Key(phone, Keys.Escape);
            Assert.False(panel.Visible);
            Assert.Equal("静脉血", row["SPECIMEN"]);

            // F9 on the grid itself also opens the popup, and a double-click on the popup grid
            // takes the matched 尿液.
            Ui.Raise(grid, "OnKeyDown", new KeyEventArgs(Keys.F9));
            phone.Text = "NY";
            Ui.Raise(Grid(lab, "gridPYInput"), "OnDoubleClick", EventArgs.Empty);
            Assert.False(panel.Visible);
            Assert.Equal("尿液", row["SPECIMEN"]);

            view.FocusedColumn = view.Columns["PERFORMED_BY"];
            // BeginEdit returns false on a read-only cell. PERFORMED_BY refuses here, and
            // NOTES_FOR_SPCM refuses unless the row's priority is 0.
            Assert.False(grid.BeginEdit(true));
            view.FocusedColumn = view.Columns["NOTES_FOR_SPCM"];
            row["PRIORITY_INDICATOR"] = 1;
            Assert.False(grid.BeginEdit(true));
            row["PRIORITY_INDICATOR"] = 0;
            Assert.True(grid.BeginEdit(true));
            Close(host);
        }
    
        /// <summary>
        /// Gives the view index of the first row whose column equals value. Object Equals requires
        /// the value to have the column's type, for example a string for TEST_NO.
        /// </summary>
        private static int RowOf(GridView view, string column, object value)
        {
            return Enumerable.Range(0, view.RowCount).First(i => Equals(view.GetDataRow(i)[column], value));
        }

        [Fact]
        public void DeleteRemovesTheFocusedDraftAndRefusesSubmittedRows()
        {
            string patient = Data.NewPatient();
            string submitted = StoredLab(patient, 1, "SN1");
            string draft = StoredLab(patient, 0);
            Form host = OpenHost();
            UCHisCustomLab lab = Lab(host);
            GridView view = Labs(lab);

            view.FocusedRowHandle = RowOf(view, "TEST_NO", submitted);
            Ui.Click(Ui.Field<Control>(lab, "spbtnLabDelete"));
            // The submitted row refuses deletion, so both rows stay.
            Assert.Equal(2, LabTable(lab).Rows.Count);
            // Clearing chk1 hides submitted rows, so the draft, second in the table, becomes view
            // row 0. The delete must still remove that draft and not table row 0.
            Ui.Field<CheckBox>(lab, "chk1").Checked = false;
            view.FocusedRowHandle = RowOf(view, "TEST_NO", draft);
            Ui.Click(Ui.Field<Control>(lab, "spbtnLabDelete"));
            Assert.Equal(new[] { submitted }, LabTable(lab).Rows.Cast<DataRow>().Select(r => r["TEST_NO"]));
            // A stored draft that is deleted is kept in m_dtDeletedLabApply.
            Assert.Equal(draft, Ui.Field<DataTable>(lab, "m_dtDeletedLabApply").Rows[0]["TEST_NO"]);

            // An exam draft that was never stored is simply removed from the table.
            DoubleClickNode(Ui.Field<TreeView>(lab, "tvExam"), "普通放射", "胸部平片", "胸部正位片");
            Exams(lab).FocusedRowHandle = 0;
            Ui.Click(Ui.Field<Control>(lab, "spbtnExamDelete"));
            Assert.Empty(ExamTable(lab).Rows);
            Close(host);
        }

        [Fact]
        public void SaveStoresNewChangedAndDeletedRequests()
        {
            string patient = Data.NewPatient();
            // Both exams are stored drafts, so they can be edited and deleted.
            string changed = StoredExam(patient, 0);
            string deleted = StoredExam(patient, 0);
            string labChanged = StoredLab(patient, 0);
            Form host = OpenHost();
            UCHisCustomLab lab = Lab(host);
            DoubleClickNode(Ui.Field<TreeView>(lab, "tvExam"), "CT", "头颅CT", "头颅CT平扫");
            DoubleClickNode(Ui.Field<TreeView>(lab, "tvLab"), "生化检查", "肝功能", "丙氨酸氨基转移酶");
            // The edits go straight into the window's tables.
            ExamTable(lab).Rows.Cast<DataRow>().First(r => Equals(r["EXAM_NO"], changed))["REQ_MEMO"] = "空腹";
            LabTable(lab).Rows.Cast<DataRow>().First(r => Equals(r["TEST_NO"], labChanged))["NOTES_FOR_SPCM"] = "溶血";
            Exams(lab).FocusedRowHandle = RowOf(Exams(lab), "EXAM_NO", deleted);
            Ui.Click(Ui.Field<Control>(lab, "spbtnExamDelete"));

            using (Answers answers = new Answers())
            {
                // Exams and labs are saved separately, each with its own message.
                Ui.Click(Ui.Field<Control>(lab, "spbtnExamSave"));
                Ui.Click(Ui.Field<Control>(lab, "btnLabSave"));
                Assert.Equal(new[] { "检查申请保存成功!", "检验申请保存成功!" }, answers.Messages);
            }
            Assert.Equal("空腹", Data.Single("select REQ_MEMO from exam_appoints where EXAM_NO=@p0", changed));
            // The exam deleted before saving is gone from the database.
            Assert.Equal(0, Data.Count("select count(*) from exam_appoints where EXAM_NO=@p0", deleted));
            string examNo = (string)Data.Single("select EXAM_NO from exam_appoints where PATIENT_ID=@p0 and EXAM_ITEM_CODE='CT001'", patient);
            // A new exam number starts with the current date as yyMMdd.
            Assert.Equal(DateTime.Now.ToString("yyMMdd"), examNo.Substring(0, 6));
            Assert.Equal(Data.UserID, Data.Single("select REQ_PHYSICIAN from exam_appoints where EXAM_NO=@p0", examNo));
            Assert.Equal(1m, Data.Single("select ITEM_NO from lab_test_master where PATIENT_ID=@p0 and ITEM_CODE='JY003'", patient));
            // The edited lab draft is stored again under a new test number. Its old TEST_NO is
            // gone, while the JY001 row carries the new note.
            Assert.Equal(0, Data.Count("select count(*) from lab_test_master where TEST_NO=@p0", labChanged));
            Assert.Equal("溶血", Data.Single("select NOTES_FOR_SPCM from lab_test_master where PATIENT_ID=@p0 and ITEM_CODE='JY001'", patient));
            // The save accepts the exam table, so no change is left pending.
            Assert.Null(ExamTable(lab).GetChanges());

            Ui.Click(Ui.Field<Control>(lab, "spbtnLabAdd"));
            // Escape leaves a third lab row with no item.
            Ui.Key(Ui.Field<TextBox>(lab, "txtPhone"), Keys.Escape);
            using (Answers answers = new Answers())
            {
                Ui.Click(Ui.Field<Control>(lab, "btnLabSave"));
                // Rows are counted from 1 in the message: the two saved rows plus the empty one
                // make it row 3. The whole save is refused, so the stored count stays 2.
                Assert.Equal(new[] { "检验申请第3行没有检验项目,不能保存!" }, answers.Messages);
            }
            Assert.Equal(2, Data.Count("select count(*) from lab_test_master where PATIENT_ID=@p0", patient));
            Close(host);
        }

        [Fact]
        public void StatusBoxesFilterBothGrids()
        {
            string patient = Data.NewPatient();
            StoredExam(patient, 0);
            string submittedExam = StoredExam(patient, 1, "SN2");
            StoredLab(patient, 0);
            StoredLab(patient, 4, "SN3");
            Form host = OpenHost();
            UCHisCustomLab lab = Lab(host);

            // Clearing chk0 hides drafts in both grids, which leaves the submitted exam and the
            // voided lab.
            Ui.Field<CheckBox>(lab, "chk0").Checked = false;
            Assert.Equal(1, Exams(lab).RowCount);
            Assert.Equal(submittedExam, Exams(lab).GetDataRow(0)["EXAM_NO"]);
            Assert.Equal(4m, Labs(lab).GetDataRow(0)["PRIORITY_INDICATOR"]);
            // Clearing chk4 as well hides the voided lab.
            Ui.Field<CheckBox>(lab, "chk4").Checked = false;
            Assert.Equal(0, Labs(lab).RowCount);
            // Adding a lab row ticks chk0 again, so the new draft shows next to the stored draft:
            // 2 rows.
            Ui.Click(Ui.Field<Control>(lab, "spbtnLabAdd"));
            Assert.True(Ui.Field<CheckBox>(lab, "chk0").Checked);
            Assert.Equal(2, Labs(lab).RowCount);
            Close(host);
        }

        [Fact]
        public void FocusedRowShowsItsFeesColoursAndButtons()
        {
            string patient = Data.NewPatient();
            string draft = StoredLab(patient, 0);
            string voided = StoredLab(patient, 4, "SN4");
            StoredExam(patient, 0);
            string submitted = StoredExam(patient, 1, "SN5");
            Form host = OpenHost();
            UCHisCustomLab lab = Lab(host);
            GridView view = Labs(lab);

            view.FocusedRowHandle = RowOf(view, "TEST_NO", voided);
            // Focusing a row titles the fee box with its item name and lists that item's fee
            // lines.
            Assert.Equal("【血常规五分类】费用信息", Ui.Field<GroupBox>(lab, "groupBox2").Text);
            GridView fees = Ui.Field<GridView>(lab, "gvFee");
            Assert.Equal(new[] { "血细胞分析", "采血费" }, Enumerable.Range(0, fees.RowCount).Select(i => fees.GetDataRow(i)["ITEM_NAME"]));
            // A voided row can be neither deleted nor aborted.
            Assert.False(Ui.Field<Control>(lab, "spbtnLabDelete").Enabled);
            Assert.False(Ui.Field<Control>(lab, "btnLabAbort").Enabled);

            DataGridView grid = Grid(lab, "gcLab");
            // The formatting arguments are built by hand for the draft's TEST_NO cell.
            DataGridViewCellFormattingEventArgs cell = new DataGridViewCellFormattingEventArgs(grid.Columns["TEST_NO"].Index, RowOf(view, "TEST_NO", draft), draft, typeof(string), new DataGridViewCellStyle());
            Ui.Raise(grid, "OnCellFormatting", cell);
            // A draft shows blue text on white.
            Assert.Equal(System.Drawing.Color.FromArgb(0, 0, 0xFF), cell.CellStyle.ForeColor);
            Assert.Equal(System.Drawing.Color.FromArgb(0xFF, 0xFF, 0xFF), cell.CellStyle.BackColor);
            // The voided cell is formatted after focus has moved to the draft. Its red on light
            // grey therefore comes from its own status, not from focus.
            cell = new DataGridViewCellFormattingEventArgs(grid.Columns["TEST_NO"].Index, RowOf(view, "TEST_NO", voided), voided, typeof(string), new DataGridViewCellStyle());
            view.FocusedRowHandle = RowOf(view, "TEST_NO", draft);
            Ui.Raise(grid, "OnCellFormatting", cell);
            Assert.Equal(System.Drawing.Color.FromArgb(0xFF, 0, 0), cell.CellStyle.ForeColor);
            Assert.Equal(System.Drawing.Color.FromArgb(0xC0, 0xC0, 0xC0), cell.CellStyle.BackColor);
            Assert.True(Ui.Field<Control>(lab, "spbtnLabDelete").Enabled);

            Exams(lab).FocusedRowHandle = RowOf(Exams(lab), "EXAM_NO", submitted);
            // A submitted exam can be aborted but not deleted, and the fee box follows the exam
            // grid's focus too.
            Assert.True(Ui.Field<Control>(lab, "btnExmAbort").Enabled);
            Assert.False(Ui.Field<Control>(lab, "spbtnExamDelete").Enabled);
            Assert.Equal("【胸部正位片】费用信息", Ui.Field<GroupBox>(lab, "groupBox2").Text);
            Ui.Click(Ui.Field<Control>(lab, "spbtnLabAdd"));
            Ui.Key(Ui.Field<TextBox>(lab, "txtPhone"), Keys.Escape);
            // A new lab row with no item resets the fee box title and empties its lines.
            Assert.Equal("费用信息", Ui.Field<GroupBox>(lab, "groupBox2").Text);
            Assert.Equal(0, fees.RowCount);
            Close(host);
        }

        [Fact]
        public void MemoIsSavedToTheArchiveAndReadBack()
        {
            Data.NewPatient();
            Form host = OpenHost();
            Ui.Field<TextBox>(Lab(host), "txtBlzy").Text = "腹痛两天，右下腹压痛";
            using (Answers answers = new Answers())
            {
                Ui.Click(Ui.Field<Control>(Lab(host), "spbtnSaveBlzy"));
                Assert.Equal(new[] { "病历摘要保存成功!" }, answers.Messages);
            }
            Close(host);
            // Deleting the session temp file before reopening means the memo read back must come
            // from what was saved, not from that file.
            File.Delete(ELBEREX.EmrSysCom.EmrSysPubVar.getTempFileFullName());

            host = OpenHost();
            Assert.Equal("腹痛两天，右下腹压痛", Ui.Field<TextBox>(Lab(host), "txtBlzy").Text);
            Close(host);
        }

        [Fact]
        public void ClosingWithUnsavedChangesAsksAndYesSaves()
        {
            string patient = Data.NewPatient();
            Form host = OpenHost();
            UCHisCustomLab lab = Lab(host);
            DoubleClickNode(Ui.Field<TreeView>(lab, "tvExam"), "普通放射", "胸部平片", "胸部正位片");
            using (Answers answers = new Answers(Answers.Press("Yes")))
            {
                // The first close asks about the exam draft. Yes saves it, and the window stays
                // open.
                host.Close();
                Assert.Equal(new[] { "检查申请单已修改，保存吗？", "检查申请保存成功!" }, answers.Messages);
            }
            Assert.True(host.Visible);
            Assert.Equal(1, Data.Count("select count(*) from exam_appoints where PATIENT_ID=@p0", patient));
            using (Answers answers = new Answers())
            {
                // With nothing left unsaved, the second close asks nothing and disposes the host.
                host.Close();
                Assert.Empty(answers.Messages);
            }
            Assert.True(host.IsDisposed);
        }

        [Fact]
        public void ShellUnsavedCheckAsksForExamsThenLabsAndYesSavesBoth()
        {
            string patient = Data.NewPatient();
            Form host = OpenHost();
            UCHisCustomLab lab = Lab(host);
            DoubleClickNode(Ui.Field<TreeView>(lab, "tvExam"), "普通放射", "胸部平片", "胸部正位片");
            DoubleClickNode(Ui.Field<TreeView>(lab, "tvLab"), "血液检查", "血常规", "血常规五分类");
            using (Answers answers = new Answers(Answers.Press("Yes"), Answers.Press("OK"), Answers.Press("Yes")))
            {
                // The check through EmrEditUCInterface asks about exams first, then labs. After
                // both are saved it reports false, meaning nothing is unsaved.
                Assert.False(((EmrEditUCInterface)lab).cmdCheckIsUnSave());
                Assert.Equal(new[] { "检查申请单已修改，保存吗？", "检查申请保存成功!", "检验申请单已修改，保存吗？", "检验申请保存成功!" }, answers.Messages);
            }
            Assert.Equal(1, Data.Count("select count(*) from exam_appoints where PATIENT_ID=@p0", patient));
            Assert.Equal(1, Data.Count("select count(*) from lab_test_master where PATIENT_ID=@p0", patient));
            Close(host);
        }

        [Fact]
        public void TickingPrintOnASavedRowLeavesItUnchanged()
        {
            string patient = Data.NewPatient();
            StoredLab(patient, 1, "SN6");
            StoredExam(patient, 1, "SN7");
            Form host = OpenHost();
            UCHisCustomLab lab = Lab(host);
            DataGridView grid = Grid(lab, "gcLab");
            // The print ticks are clicked on stored, submitted rows.
            Ui.Raise(grid, "OnCellClick", new DataGridViewCellEventArgs(grid.Columns["PRINT_FLAG"].Index, 0));
            grid = Grid(lab, "gcExam");
            Ui.Raise(grid, "OnCellClick", new DataGridViewCellEventArgs(grid.Columns["EXAM_PRINT_FLAG"].Index, 0));

            // The flag reads 1, yet no change is pending in either table, so closing asks no save
            // question.
            Assert.Equal(1m, Convert.ToDecimal(LabTable(lab).Rows[0]["PRINT_FLAG"]));
            Assert.Equal(1m, Convert.ToDecimal(ExamTable(lab).Rows[0]["EXAM_PRINT_FLAG"]));
            Assert.Null(LabTable(lab).GetChanges());
            Assert.Null(ExamTable(lab).GetChanges());
            using (Answers answers = new Answers())
            {
                host.Close();
                Assert.Empty(answers.Messages);
            }
        }
    }
}
