/*
 * Tests the lab and exam control UCHisCustomLab inside the host form from OpenHost, using helpers
 * imported from LabWindowTests by using static. The areas covered are submitting drafts, voiding
 * submitted requests, printing the ticked requests to PDF, and applying and saving request
 * templates. Each test seeds requests, opens the host, acts through buttons, tree nodes and grid
 * cell clicks, and then checks the database, the control's tables and, for printing, the new PDF
 * files. Dialogs and message boxes are handled by Answers scopes, which record texts and run the
 * given actions.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using ELBEREX.EMRHisCustom;
using Xunit;
using static EMRHisCustom.Tests.LabWindowTests;

namespace EMRHisCustom.Tests
{
    /// <summary>Submit, void, print and templates of the lab/exam window.</summary>
    public class SubmitPrintTemplateTests
    {
        /// <summary>
        /// Ticks or unticks a print flag by calling the grid's protected OnCellClick through
        /// Ui.Raise, so the control's own click handler runs as for a mouse click. rowHandle is the
        /// row index in that DataGridView.
        /// </summary>
        private static void TickPrint(UCHisCustomLab lab, string gridControl, string column, int rowHandle)
        {
            DataGridView grid = Grid(lab, gridControl);
            Ui.Raise(grid, "OnCellClick", new DataGridViewCellEventArgs(grid.Columns[column].Index, rowHandle));
        }

        [Fact]
        public void SubmitSavesAndSendsEachUnsubmittedRequest()
        {
            string patient = Data.NewPatient();
            // Item 1 of this draft test gets ORDER_CODE 'NOPE', and item 2 is added to the same
            // TEST_NO with code Y002. Only item 2 is expected to submit.
            string refused = StoredLab(patient, 0);
            Data.Exec("update lab_test_master set ORDER_CODE='NOPE' where TEST_NO=@p0", refused);
            Data.Exec("insert into lab_test_master(TEST_NO,ITEM_NO,PATIENT_ID,VISIT_ID,ITEM_NAME,ORDER_CODE,ORDERING_PROVIDER,REQUESTED_DATE_TIME,PRIORITY_INDICATOR) values(@p0,2,@p1,1,'网织红细胞计数','Y002',@p2,@p3,0)",
                refused, patient, Data.UserID, new DateTime(2026, 12, 3));
            Form host = OpenHost();
            UCHisCustomLab lab = Lab(host);
            DoubleClickNode(Ui.Field<TreeView>(lab, "tvExam"), "普通放射", "胸部平片", "胸部正位片");
            DoubleClickNode(Ui.Field<TreeView>(lab, "tvExam"), "超声多普勒", "腹部超声", "腹部彩超");
            // Double-clicking leaf nodes adds two exam drafts and one lab draft.
            DoubleClickNode(Ui.Field<TreeView>(lab, "tvLab"), "血液检查", "血常规", "血常规五分类");

            using (Answers answers = new Answers())
            {
                Ui.Click(Ui.Field<Control>(lab, "spbtnCommit"));
                // Four succeed: the two exams, the new lab and item 2 of the stored test. Item 1
                // stays a draft with PRIORITY_INDICATOR 0 and no ORDER_SN.
                Assert.Equal(new[] { "成功提交 4 个申请!" }, answers.Messages);
            }
            DataTable exams = Data.Table("select EXAM_NO,EXAM_CLASS,ORDER_SN,PRIORITY_INDICATOR from exam_appoints where PATIENT_ID=@p0 order by EXAM_CLASS", patient);
            Assert.All(exams.Rows.Cast<DataRow>(), r => Assert.Equal(1m, r["PRIORITY_INDICATOR"]));
            Assert.Equal(Data.UserID, Data.Single("select ORDERING_PROVIDER from his_orders where ORDER_SN=@p0", exams.Rows[0]["ORDER_SN"]));
            // An exam of class 超声多普勒 sends SENDBCAPPLYMSG, while 普通放射 sends SENDAPPLYMSG.
            Assert.Equal("SENDBCAPPLYMSG", Data.Single("select MSG_TYPE from his_messages where EXAM_NO=@p0", exams.Select("EXAM_CLASS='超声多普勒'")[0]["EXAM_NO"]));
            Assert.Equal("SENDAPPLYMSG", Data.Single("select MSG_TYPE from his_messages where EXAM_NO=@p0", exams.Select("EXAM_CLASS='普通放射'")[0]["EXAM_NO"]));
            Assert.Equal("Y001", Data.Single("select h.ORDER_CODE from lab_test_master l, his_orders h where h.ORDER_SN=l.ORDER_SN and l.PATIENT_ID=@p0 and l.TEST_NO<>@p1", patient, refused));
            Assert.Equal(0m, Data.Single("select PRIORITY_INDICATOR from lab_test_master where TEST_NO=@p0 and ITEM_NO=1", refused));
            Assert.Null(Data.Single("select ORDER_SN from lab_test_master where TEST_NO=@p0 and ITEM_NO=1", refused));
            Assert.Equal(LabTable(lab).Select("TEST_NO='" + refused + "' and ITEM_NO=2")[0]["ORDER_SN"], Data.Single("select ORDER_SN from lab_test_master where TEST_NO=@p0 and ITEM_NO=2", refused));
            // Every row that got an ORDER_SN is also ticked for printing.
            Assert.All(LabTable(lab).Rows.Cast<DataRow>().Where(r => r["ORDER_SN"] != DBNull.Value), r => Assert.Equal(1m, Convert.ToDecimal(r["PRINT_FLAG"])));
            Close(host);
        }

        [Fact]
        public void VoidCancelsASubmittedRequestInHis()
        {
            string patient = Data.NewPatient();
            string sn = Data.NewId("H");
            // A HIS order with status '1' backs the submitted exam. Voiding it must set the status
            // to '4'.
            Data.Exec("insert into his_orders(PATIENT_ID,VISIT_ID,ORDER_SN,ORDER_CLASS,ORDER_CODE,ORDER_STATUS) values(@p0,1,@p1,'A','E001','1')", patient, sn);
            string exam = StoredExam(patient, 1, sn);
            string draft = StoredExam(patient, 0);
            string unknown = StoredLab(patient, 1, "UNKNOWN");
            Form host = OpenHost();
            UCHisCustomLab lab = Lab(host);
            GridView view = Exams(lab);

            // The exam rows may come in either order, so the row is chosen by EXAM_NO. The void
            // button must be disabled on the draft.
            view.FocusedRowHandle = view.GetDataRow(0)["EXAM_NO"].Equals(draft) ? 0 : 1;
            Assert.False(Ui.Field<Control>(lab, "btnExmAbort").Enabled);
            view.FocusedRowHandle = view.GetDataRow(0)["EXAM_NO"].Equals(exam) ? 0 : 1;
            using (Answers answers = new Answers())
            {
                Ui.Click(Ui.Field<Control>(lab, "btnExmAbort"));
                Labs(lab).FocusedRowHandle = 0;
                Ui.Click(Ui.Field<Control>(lab, "btnLabAbort"));
                // The lab's ORDER_SN "UNKNOWN" makes the HIS procedure return 1. The void fails
                // and the row stays at PRIORITY_INDICATOR 1.
                Assert.Equal(new[] { "当前条目作废成功！", "HIS存储过程返回:1,当前条目作废不成功！" }, answers.Messages);
            }
            Assert.Equal(4m, Data.Single("select PRIORITY_INDICATOR from exam_appoints where EXAM_NO=@p0", exam));
            Assert.Equal("4", Data.Single("select ORDER_STATUS from his_orders where ORDER_SN=@p0", sn));
            Assert.Equal("CANCELAPPLYMSG", Data.Single("select MSG_TYPE from his_messages where EXAM_NO=@p0", exam));
            Assert.Equal(1m, Data.Single("select PRIORITY_INDICATOR from lab_test_master where TEST_NO=@p0", unknown));
            Close(host);
        }

        [Fact]
        public void PrintPrintsTickedSubmittedRequestsOnePagePerRequest()
        {
            // Files already in $HOME/PDF are noted first, so only files written by this print are
            // counted.
            string pdfDir = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            string[] before = Directory.Exists(pdfDir) ? Directory.GetFiles(pdfDir) : new string[0];
            string patient = Data.NewPatient();
            StoredExam(patient, 1, "SN8");
            StoredExam(patient, 0);
            string test = StoredLab(patient, 1, "SN9");
            Data.Exec("insert into lab_test_master(TEST_NO,ITEM_NO,PATIENT_ID,VISIT_ID,ITEM_NAME,ORDERING_PROVIDER,REQUESTED_DATE_TIME,PRIORITY_INDICATOR) values(@p0,2,@p1,1,'网织红细胞计数',@p2,@p3,1)",
                test, patient, Data.UserID, new DateTime(2026, 12, 3));
            Form host = OpenHost();
            UCHisCustomLab lab = Lab(host);
            // Both exam rows are ticked, but only the submitted one is printed. That gives one
            // exam page and one lab page.
            TickPrint(lab, "gcExam", "EXAM_PRINT_FLAG", 0);
            TickPrint(lab, "gcExam", "EXAM_PRINT_FLAG", 1);
            TickPrint(lab, "gcLab", "PRINT_FLAG", 0);
            Ui.Field<TextBox>(lab, "txtDiagnosis").Text = "胆囊结石伴急性化脓性胆囊炎";
            Ui.Click(Ui.Field<Control>(lab, "spbtnPrint"));
            Close(host);

            string[] pages = null;
            // Polls every 200 ms, up to 100 times (about 20 s), until at least two new files
            // exist. The extra 500 ms lets the last file finish writing.
            for (int i = 0; i < 100 && (pages == null || pages.Length < 2); i++)
            {
                Thread.Sleep(200);
                pages = Directory.Exists(pdfDir) ? Directory.GetFiles(pdfDir).Except(before).ToArray() : new string[0];
            }
            Thread.Sleep(500);
            // OrderBy on a bool puts false first, so texts[0] is the exam page and texts[1] is the
            // page containing 检验申请单.
            string[] texts = pages.Select(PdfText).OrderBy(t => t.Contains("检验申请单")).ToArray();
            Assert.Equal(2, texts.Length);
            Assert.Contains("zalderex检查申请单", texts[0]);
            Assert.Contains("测试病人", texts[0]);
            Assert.Contains("胸部正位片", texts[0]);
            Assert.Contains("测试医生", texts[0]);
            Assert.Contains("病区：测试科", texts[0]);
            // The typed diagnosis must not show on the exam page.
            Assert.DoesNotContain("化脓性胆囊炎", texts[0]);
            Assert.Contains("[检验项目1] 血常规五分类 23.50 元 正常", texts[1]);
            Assert.DoesNotContain("网织红细胞计数", texts[1]);
        }

        private static string PdfText(string file)
        {
            // pdftotext must be on PATH. The "-" argument sends the text to standard output, which
            // is read to the end before WaitForExit so a full pipe cannot stall the process.
            Process pdftotext = Process.Start(new ProcessStartInfo("pdftotext", "\"" + file + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
            string text = pdftotext.StandardOutput.ReadToEnd();
            pdftotext.WaitForExit();
            return text;
        }

        [Fact]
        public void TickedTemplateItemsBecomeDraftRequests()
        {
            // One above the highest menu_id, so the new template cannot clash with existing ones.
            int menu = Convert.ToInt32(Data.Single("select max(menu_id) from menu_dict")) + 1;
            Data.NewPatient();
            Data.Exec("insert into menu_dict values(@p0,'流程',NULL,@p1,@p2,@p3)", menu, Data.NewId("T"), Data.DeptCode, Data.UserID);
            Data.Exec("insert into menu_detail values(@p0,'JY001','L01','检验','血常规五分类','血液检查',NULL,'')", menu);
            Data.Exec("insert into menu_detail values(@p0,'JY003','L02','检验','丙氨酸氨基转移酶','生化检查',NULL,'')", menu);
            Data.Exec("insert into menu_detail values(@p0,'CT001','CT','检查','头颅CT平扫','CT',NULL,'头部')", menu);
            Form host = OpenHost();
            UCHisCustomLab lab = Lab(host);

            // The action runs on the template dialog that spbtnSheet opens. It focuses the new
            // menu, clicks SELECT_FLAG on detail row 1 and confirms. Only JY001 and the CT item
            // come back.
            using (new Answers(dialog =>
            {
                GridView menus = Ui.Field<GridView>(dialog, "gvMenu");
                menus.FocusedRowHandle = Enumerable.Range(0, menus.RowCount).First(i => Convert.ToInt32(menus.GetDataRow(i)["MENU_ID"]) == menu);
                DataGridView items = Ui.All<DataGridView>(Ui.Field<Control>(dialog, "gcMenuDetail")).Single();
                Ui.Raise(items, "OnCellClick", new DataGridViewCellEventArgs(items.Columns["SELECT_FLAG"].Index, 1));
                Ui.Click(Ui.Field<Control>(dialog, "spbtnConfirm"));
            }))
                Ui.Click(Ui.Field<Control>(lab, "spbtnSheet"));

            Assert.Equal(new object[] { "JY001" }, LabTable(lab).Rows.Cast<DataRow>().Select(r => r["ITEM_CODE"]));
            // COSTS and ORDER_CODE are not stored in menu_detail, yet the drafts carry 23.5 and
            // E002.
            Assert.Equal(23.5m, LabTable(lab).Rows[0]["COSTS"]);
            DataRow exam = ExamTable(lab).Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "CT", "头颅CT平扫", "头部", "E002" }, new[] { exam["EXAM_CLASS"], exam["EXAM_SUB_CLASS"], exam["EXAM_PART"], exam["ORDER_CODE"] });
            Close(host);
        }

        [Fact]
        public void SaveAsTemplateStoresTheTickedRequests()
        {
            Data.NewPatient();
            using (Answers answers = new Answers())
            {
                Form empty = OpenHost();
                Ui.Click(Ui.Field<Control>(Lab(empty), "spbtnSetMenu"));
                // With no requests in the control, saving a template is refused with this message.
                Assert.Equal(new[] { "没有检查检验项,不能设置模版!" }, answers.Messages);
                Close(empty);
            }

            string patient = Data.NewPatient();
            StoredExam(patient, 1, "SN10");
            StoredLab(patient, 1, "SN11");
            StoredLab(patient, 0);
            Form host = OpenHost();
            UCHisCustomLab lab = Lab(host);
            // Only the submitted exam and the ticked lab row are marked. The stored template holds
            // exactly those two.
            TickPrint(lab, "gcExam", "EXAM_PRINT_FLAG", 0);
            TickPrint(lab, "gcLab", "PRINT_FLAG", 0);
            string code = Data.NewId("S");
            using (new Answers(dialog =>
            {
                Ui.Field<TextBox>(dialog, "txtMenuName").Text = "存为模版";
                Ui.Field<TextBox>(dialog, "txtInputCode").Text = code;
                Ui.Click(Ui.Field<Control>(dialog, "spbtnConfirm"));
            }))
                Ui.Click(Ui.Field<Control>(lab, "spbtnSetMenu"));

            // The fresh input code identifies the new menu_dict row.
            object menu = Data.Single("select MENU_ID from menu_dict where INPUT_CODE=@p0", code);
            // Ordering by ITEM_TYPE puts 检查 before 检验. A lab item keeps an empty PART.
            DataTable items = Data.Table("select ITEM_CODE,ITEM_CLASS,ITEM_TYPE,ITEM_NAME,ITEM_CLASS_NAME,PART from menu_detail where MENU_ID=@p0 order by ITEM_TYPE", menu);
            Assert.Equal(new object[] { "FS001", "FS", "检查", "胸部正位片", "普通放射", "胸部" }, items.Rows[0].ItemArray);
            Assert.Equal(new object[] { "JY001", "L01", "检验", "血常规五分类", "血液检查", "" }, items.Rows[1].ItemArray);
            Assert.Equal(2, items.Rows.Count);
            Close(host);
        }
    }
}
