/*
 * Small lookups and formatting helpers: an age string computed from two dates, and single-value
 * queries for user name, department name, visit diagnosis and server time. Each query runs through
 * DALUseSpecial.GetSingle, and the string lookups turn "no row" or a NULL into "".
 */
using System;
using ELBEREX.EmrSysDAL;
using MySqlConnector;

namespace ELBEREX.EmrSysCom
{
    /// <summary>
    /// 公用函数
    /// </summary>
    public static class EmrSysPubFunction
    {
        private const string HISConnect = "HISConnect";

        /// <summary>
        /// 到dtAt时的年龄：满一岁按岁，满一月按月，否则按天
        /// </summary>
        public static string GetAge(DateTime dtAt, DateTime dtBirth)
        {
            // Counts whole calendar months, then drops one when the day of month has not yet been
            // reached. Example: born 2020-03-15 and measured at 2021-03-10 gives 12, minus 1
            // because day 10 < 15, so "11月". Measured at 2020-03-20 the count is 0, so the result
            // is the day difference, "5天".
            int nMonths = (dtAt.Year - dtBirth.Year) * 12 + dtAt.Month - dtBirth.Month;
            if (dtAt.Day < dtBirth.Day) nMonths--;
            if (nMonths >= 12) return (nMonths / 12).ToString() + "岁";
            if (nMonths >= 1) return nMonths.ToString() + "月";
            return ((dtAt.Date - dtBirth.Date).Days).ToString() + "天";
        }

        /// <summary>
        /// 取用户姓名，blHis为true时从HIS库取，否则从电子病历库取
        /// </summary>
        public static string getUserName(string strUserID, bool blHis)
        {
            // blHis only switches the connection name; the same table and column names are queried
            // in either database.
            object obj = DALUseSpecial.GetSingle("select USER_NAME from users where USER_ID=@id", blHis ? HISConnect : DALUse.EMRConnect, new MySqlParameter("@id", strUserID));
            return obj == null ? "" : obj.ToString();
        }

        /// <summary>
        /// 取科室名称，blHis为true时从HIS库取，否则从电子病历库取
        /// </summary>
        public static string getDeptName(string strDeptCode, bool blHis)
        {
            object obj = DALUseSpecial.GetSingle("select DEPT_NAME from dept_dict where DEPT_CODE=@code", blHis ? HISConnect : DALUse.EMRConnect, new MySqlParameter("@code", strDeptCode));
            return obj == null ? "" : obj.ToString();
        }

        /// <summary>
        /// 本次住院的诊断
        /// </summary>
        public static string getPatientClinicDiagnose(string strPatientID, int nVisitID)
        {
            object obj = DALUseSpecial.GetSingle("select DIAGNOSIS from pat_visit where PATIENT_ID=@pid and VISIT_ID=@vid", DALUse.EMRConnect,
                new MySqlParameter("@pid", strPatientID), new MySqlParameter("@vid", nVisitID));
            return obj == null ? "" : obj.ToString();
        }

        /// <summary>
        /// 服务器当前时间
        /// </summary>
        public static DateTime getServerNow()
        {
            return Convert.ToDateTime(DALUseSpecial.GetSingle("select sysdate from dual", DALUse.EMRConnect));
        }
    }
}
