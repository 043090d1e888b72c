using System;
using System.Data;
using System.Threading;
using ELBEREX.EmrSysCom;
using ELBEREX.EmrSysDAL;
using MySqlConnector;

namespace EMRHisCustom.Tests
{
    /// <summary>
    /// Rows each test makes for itself in the HIS database stand-in, and the session values
    /// loaded as the start loads them.
    /// </summary>
    public static class Data
    {
        private static int counter;
        public static readonly string DeptCode = NewId("");
        public static readonly string UserID = NewId("U");

        static Data()
        {
            Exec("insert into dept_dict values(@p0,'测试科',@p1,99)", DeptCode, "CSK" + DeptCode);
            Exec("insert into users values(@p0,'测试医生',@p1,@p2)", UserID, DeptCode, "CSYS" + UserID);
        }

        /// <summary>A fresh id: the prefix, five digits of the time and a counter.</summary>
        public static string NewId(string prefix)
        {
            return prefix + (DateTime.Now.Ticks / 10000000 % 100000).ToString("D5") + Interlocked.Increment(ref counter).ToString("D3");
        }

        /// <summary>The values as the parameters @p0, @p1, ...</summary>
        private static MySqlParameter[] Parms(object[] values)
        {
            MySqlParameter[] parms = new MySqlParameter[values.Length];
            for (int i = 0; i < values.Length; i++)
                parms[i] = new MySqlParameter("@p" + i, values[i]);
            return parms;
        }

        public static int Exec(string sql, params object[] values)
        {
            return DALUseSpecial.ExecuteSql(sql, "HISConnect", Parms(values));
        }

        public static object Single(string sql, params object[] values)
        {
            return DALUseSpecial.GetSingle(sql, "HISConnect", Parms(values));
        }

        public static DataTable Table(string sql, params object[] values)
        {
            return DALUseSpecial.Query(sql, "HISConnect", Parms(values)).Tables[0];
        }

        /// <summary>The number a count(*) query gives.</summary>
        public static int Count(string sql, params object[] values)
        {
            return Convert.ToInt32(Single(sql, values));
        }

        /// <summary>A patient in hospital (or discharged) with visit 1, made the current patient.</summary>
        public static string NewPatient(bool discharged = false)
        {
            string id = NewId("T");
            Exec("insert into pat_master_index(PATIENT_ID,NAME,SEX,DATE_OF_BIRTH,INP_NO) values(@p0,'测试病人','女',@p1,@p0)", id, new DateTime(1980, 3, 15));
            Exec("insert into pat_visit(PATIENT_ID,VISIT_ID,ADMISSION_DATE_TIME,DISCHARGE_DATE_TIME,DEPT_CODE,WARD_CODE,DOCTOR_IN_CHARGE,DIAGNOSIS) values(@p0,1,@p1,@p2,@p3,@p3,@p4,'胆囊结石')",
                id, new DateTime(2026, 12, 1), discharged ? (object)new DateTime(2026, 12, 10) : DBNull.Value, DeptCode, UserID);
            EmrSysPubVar.loadSessionInfo(UserID, id, 1);
            return id;
        }
    }
}
