/*
 * Drives the surgery request form frmOperationApply the way a user would. Each test seeds class
 * 'F' orders, and sometimes operation_schedule rows, through Data.Exec. It then opens the form
 * with Open and reaches its controls by name through Ui.Field, which reads private designer fields
 * by reflection. The tests assert on the order grid, the edit boxes and the rows that saving
 * writes. Any message box is caught by an Answers scope, which records its text and presses OK, so
 * Answers must exist before the click or load that raises the box.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using ELBEREX.EMRHisCustom;
using ELBEREX.EmrSysCom;
using Xunit;

namespace EMRHisCustom.Tests
{
    /// <summary>The surgery request window 手术申请单.</summary>
    public class OperationApplyTests
    {
        /// <summary>
        /// Inserts one class 'F' order for visit 1 with a fresh serial from Data.NewId and returns
        /// that ORDER_SN, so a test can link operation_schedule rows to it. The fixed
        /// START_DATE_TIME is asserted back as ORDER_DATE_TIME after a save, so the two values must
        /// stay equal.
        /// </summary>
        private static string NewOrder(string patientId, string text, string code)
        {
            string sn = Data.NewId("S");
            Data.Exec("insert into his_orders(PATIENT_ID,VISIT_ID,ORDER_SN,ORDER_CLASS,ORDER_TEXT,ORDER_CODE,START_DATE_TIME) values(@p0,1,@p1,'F',@p2,@p3,@p4)", patientId, sn, text, code, new DateTime(2026, 12, 2, 8, 0, 0));
            return sn;
        }

        /// <summary>
        /// Show alone queues the form's load work. Pump runs the message loop for 100 ms, so the
        /// grid and boxes are filled before the test reads them.
        /// </summary>
        private static frmOperationApply Open()
        {
            frmOperationApply form = new frmOperationApply();
            form.Show();
            Ui.Pump();
            return form;
        }

        [Fact]
        public void OpenListsOrdersWithScheduleStatusAndDictionaries()
        {
            // A fresh group code in the OPERATIONGROUP dictionary must show up in
            // cmbOPERATION_GROUP, after a leading empty item.
            string group = Data.NewId("G");
            Data.Exec("insert into emrcpoe_dict_detail values('OPERATIONGROUP',@p0,@p0,@p0,0)", group);
            string patient = Data.NewPatient();
            string confirmed = NewOrder(patient, "阑尾切除术", "F001");
            NewOrder(patient, "腹腔镜探查术", "F002");
            // ACK_INDICATOR 2 on the first order's schedule makes its STATUS "确认". The second
            // order has no schedule row and shows "**".
            Data.Exec("insert into operation_schedule(PATIENT_ID,VISIT_ID,SCHEDULE_ID,ORDER_SN,ACK_INDICATOR) values(@p0,1,1,@p1,2)", patient, confirmed);

            frmOperationApply form = Open();
            GridView view = Ui.Field<GridView>(form, "gridViewOperation");

            Assert.Equal("手术申请单 --测试科(测试医生)", form.Text);
            // Both orders of this patient are listed, in insertion order. Row 0 is the confirmed
            // one.
            Assert.Equal(2, view.RowCount);
            Assert.Equal("确认", view.GetDataRow(0)["STATUS"]);
            Assert.Equal("**", view.GetDataRow(1)["STATUS"]);
            Assert.Equal("测试病人", Ui.Field<TextBox>(form, "txtName").Text);
            Assert.Equal("46岁", Ui.Field<TextBox>(form, "txtAge").Text);
            ComboBox groups = Ui.Field<ComboBox>(form, "cmbOPERATION_GROUP");
            Assert.Equal("", groups.Items[0]);
            Assert.Contains(group, groups.Items.Cast<string>());
            Assert.Contains("第一台", Ui.Field<ComboBox>(form, "cmbOPERATION_SEQUENCE").Items.Cast<string>());
            form.Close();
        }

        [Fact]
        public void OpenWithoutSurgeryOrderSaysSoAndCloses()
        {
            Data.NewPatient();
            // Answers is created before Open, because the message is raised while the form loads.
            // Its timer ticks inside Pump's DoEvents and presses OK.
            using (Answers answers = new Answers())
            {
                frmOperationApply form = Open();
                Assert.Equal(new[] { "该病人没有下手术医嘱,不能进行手术预约" }, answers.Messages);
                // After the message, the form must not stay visible when the patient has no
                // surgery order.
                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void FocusFillsFormFromScheduleOrStartsAFreshOne()
        {
            string patient = Data.NewPatient();
            NewOrder(patient, "阑尾切除术", "F001");
            string stored = NewOrder(patient, "腹腔镜探查术", "F002");
            // Row 1 gets a full schedule: operation text, surgeon and fifth assistant as the user
            // id, WALK_FLAG '1' and group '一组'. Row 2 gets a schedule with only WALK_FLAG '0'.
            Data.Exec("insert into operation_schedule(PATIENT_ID,VISIT_ID,SCHEDULE_ID,ORDER_SN,OPERATION,SURGEON,FIFTH_ASSISTANT,WALK_FLAG,OPERATION_GROUP,ACK_INDICATOR) values(@p0,1,1,@p1,'腹腔镜胆囊切除术',@p2,@p2,'1','一组',0)",
                patient, stored, Data.UserID);
            string unticked = NewOrder(patient, "胆总管探查术", "F003");
            Data.Exec("insert into operation_schedule(PATIENT_ID,VISIT_ID,SCHEDULE_ID,ORDER_SN,WALK_FLAG,ACK_INDICATOR) values(@p0,1,2,@p1,'0',0)", patient, unticked);

            frmOperationApply form = Open();
            GridView view = Ui.Field<GridView>(form, "gridViewOperation");
            // An order without a schedule fills txtOPERATION from the order itself: the text as
            // Text and the code as Tag.
            Assert.Equal("阑尾切除术", Ui.Field<TextBox>(form, "txtOPERATION").Text);
            Assert.Equal("F001", Ui.Field<TextBox>(form, "txtOPERATION").Tag);

            view.FocusedRowHandle = 1;
            // With a schedule, the boxes come from it. The stored user id is shown as the user's
            // name and kept in Tag.
            Assert.Equal("腹腔镜胆囊切除术", Ui.Field<TextBox>(form, "txtOPERATION").Text);
            Assert.Equal("测试医生", Ui.Field<TextBox>(form, "txtSURGEON").Text);
            Assert.Equal(Data.UserID, Ui.Field<TextBox>(form, "txtSURGEON").Tag);
            Assert.Equal("测试医生", Ui.Field<TextBox>(form, "txtFIFTH_ASSISTANT").Text);
            Assert.True(Ui.Field<CheckBox>(form, "chkWALK_FLAG").Checked);
            Assert.Equal("一组", Ui.Field<ComboBox>(form, "cmbOPERATION_GROUP").Text);

            // The schedule of row 2 has no operation or surgeon, so those boxes are emptied and
            // Tag becomes null. No values are carried over from row 1.
            view.FocusedRowHandle = 2;
            Assert.False(Ui.Field<CheckBox>(form, "chkWALK_FLAG").Checked);
            Assert.Equal("", Ui.Field<TextBox>(form, "txtOPERATION").Text);
            Assert.Equal("", Ui.Field<TextBox>(form, "txtSURGEON").Text);
            Assert.Null(Ui.Field<TextBox>(form, "txtSURGEON").Tag);

            // Going through row 1 before row 0 checks that a row without a schedule clears the
            // surgeon, the assistant and the walk flag set by row 1. The order text and the
            // diagnosis are still filled.
            view.FocusedRowHandle = 1;
            view.FocusedRowHandle = 0;
            Assert.Equal("阑尾切除术", Ui.Field<TextBox>(form, "txtOPERATION").Text);
            Assert.Equal("", Ui.Field<TextBox>(form, "txtSURGEON").Text);
            Assert.Null(Ui.Field<TextBox>(form, "txtSURGEON").Tag);
            Assert.Equal("", Ui.Field<TextBox>(form, "txtFIFTH_ASSISTANT").Text);
            Assert.Null(Ui.Field<TextBox>(form, "txtFIFTH_ASSISTANT").Tag);
            Assert.False(Ui.Field<CheckBox>(form, "chkWALK_FLAG").Checked);
            Assert.Equal("胆囊结石", Ui.Field<TextBox>(form, "txtDIAG_BEFORE_OPERATION").Text);
            form.Close();
        }

        [Fact]
        public void PickerFiltersByInputCodeAndPicksIntoTheBox()
        {
            string patient = Data.NewPatient();
            NewOrder(patient, "阑尾切除术", "F001");
            frmOperationApply form = Open();
            SplitContainer split = Ui.Field<SplitContainer>(form, "splitContainer2");
            TextBox surgeon = Ui.Field<TextBox>(form, "txtFIRST_ASSISTANT");

            // A space key press in a person box opens the UCInput picker in the right panel of
            // splitContainer2.
            Ui.KeyChar(surgeon, ' ');
            UCInput input = split.Panel2.Controls.OfType<UCInput>().Single();
            Assert.Equal("input", input.Name);
            ListView list = Ui.All<ListView>(input).Single();
            Assert.True(list.Items.Count >= 2);

            // Typing filters by input code from the start of the code, ignoring case. "csys" plus
            // the id matches only the test doctor, while "SYS", which matches only in the middle,
            // lists nothing.
            surgeon.Text = "csys" + Data.UserID.ToLower();
            Assert.Equal(new[] { "测试医生" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            surgeon.Text = "SYS";
            Assert.Empty(list.Items);

            surgeon.Text = "CSYS" + Data.UserID;
            // Enter takes the filtered entry: the name goes into Text, the id into Tag, and the
            // picker is removed from the panel.
            Ui.Key(surgeon, Keys.Enter);
            Assert.Equal("测试医生", surgeon.Text);
            Assert.Equal(Data.UserID, surgeon.Tag);
            Assert.DoesNotContain(input, split.Panel2.Controls.Cast<Control>());

            TextBox anesthesia = Ui.Field<TextBox>(form, "txtANESTHESIA_METHOD");
            // F9 opens the picker on the anesthesia box with the two methods. Down moves to the
            // second entry, which Enter picks.
            Ui.Key(anesthesia, Keys.F9);
            Assert.Equal(new[] { "全身麻醉", "硬膜外麻醉" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            Ui.Key(anesthesia, Keys.Down);
            Ui.Key(anesthesia, Keys.Enter);
            Assert.Equal("硬膜外麻醉", anesthesia.Text);

            Ui.Key(anesthesia, Keys.F9);
            anesthesia.Text = "QS";
            // Escape closes the picker and keeps whatever was typed.
            Ui.Key(anesthesia, Keys.Escape);
            Assert.Equal("QS", anesthesia.Text);
            Assert.DoesNotContain(input, split.Panel2.Controls.Cast<Control>());
            form.Close();
        }

        [Fact]
        public void SaveInsertsThenUpdatesTheSameSchedule()
        {
            string patient = Data.NewPatient();
            string sn = NewOrder(patient, "阑尾切除术", "F001");
            // Another order of the same patient already holds SCHEDULE_ID 4. The new schedule must
            // get 5, one above the patient's highest.
            Data.Exec("insert into operation_schedule(PATIENT_ID,VISIT_ID,SCHEDULE_ID,ORDER_SN,ACK_INDICATOR) values(@p0,1,4,'other',0)", patient);
            frmOperationApply form = Open();
            Ui.Field<TextBox>(form, "txtNOTES_ON_OPERATION").Text = "术前备血";
            Ui.Field<CheckBox>(form, "chkSERGENCY_FLAG").Checked = true;
            TextBox surgeon = Ui.Field<TextBox>(form, "txtSURGEON");
            surgeon.Text = "测试医生";
            // SURGEON is saved from Tag, the id, not from the displayed name.
            surgeon.Tag = Data.UserID;

            using (Answers answers = new Answers())
            {
                // The first click inserts and the second updates that same row. One schedule row
                // remains, with the later notes.
                Ui.Click(Ui.Field<Control>(form, "spbtnSave"));
                Ui.Field<TextBox>(form, "txtNOTES_ON_OPERATION").Text = "术前备血400ml";
                Ui.Click(Ui.Field<Control>(form, "spbtnSave"));
                Assert.Equal(new[] { "保存新手术申请成功!", "更新该次申请成功!" }, answers.Messages);
            }
            Assert.Equal(1, Data.Count("select count(*) from operation_schedule where PATIENT_ID=@p0 and ORDER_SN=@p1", patient, sn));
            Assert.Equal(5m, Data.Single("select SCHEDULE_ID from operation_schedule where PATIENT_ID=@p0 and ORDER_SN=@p1", patient, sn));
            Assert.Equal("术前备血400ml", Data.Single("select NOTES_ON_OPERATION from operation_schedule where ORDER_SN=@p0", sn));
            // A ticked emergency box is stored as '1'.
            Assert.Equal("1", Data.Single("select SERGENCY_FLAG from operation_schedule where ORDER_SN=@p0", sn));
            Assert.Equal(Data.UserID, Data.Single("select SURGEON from operation_schedule where ORDER_SN=@p0", sn));
            Assert.Equal(new DateTime(2026, 12, 2, 8, 0, 0), Data.Single("select ORDER_DATE_TIME from operation_schedule where ORDER_SN=@p0", sn));
            Assert.Equal(Data.UserID, Data.Single("select ENTERED_BY from operation_schedule where ORDER_SN=@p0", sn));
            form.Close();
        }

        [Fact]
        public void SaveWithNothingFocusedSaysSo()
        {
            string patient = Data.NewPatient();
            NewOrder(patient, "阑尾切除术", "F001");
            frmOperationApply form = Open();
            // InvalidRowHandle leaves no focused order, so saving must stop with a message and
            // insert nothing.
            Ui.Field<GridView>(form, "gridViewOperation").FocusedRowHandle = DevExpress.XtraGrid.GridControl.InvalidRowHandle;
            using (Answers answers = new Answers())
            {
                Ui.Click(Ui.Field<Control>(form, "spbtnSave"));
                Assert.Equal(new[] { "没有选中的手术医嘱,不能保存" }, answers.Messages);
            }
            Assert.Equal(0, Data.Count("select count(*) from operation_schedule where PATIENT_ID=@p0", patient));
            form.Close();
        }

        [Fact]
        public void CloseButtonClosesTheWindow()
        {
            string patient = Data.NewPatient();
            NewOrder(patient, "阑尾切除术", "F001");
            frmOperationApply form = Open();
            // Closing a modeless form that was shown disposes it, which is what IsDisposed checks.
            Ui.Click(Ui.Field<Control>(form, "spbtnClose"));
            Assert.True(form.IsDisposed);
        }
    }
}
