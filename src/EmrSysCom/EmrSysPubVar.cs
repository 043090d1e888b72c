/*
 * Holds the session's user and current patient visit in static fields that start as empty strings,
 * zero or DateTime.MinValue. loadSessionInfo fills them from two queries, and a getter exposes
 * each one. Because everything is static there is one session per process, and the getters return
 * the defaults until loadSessionInfo has found the rows. getTempFileFullName gives the fixed
 * exchange file used by the archive adapter.
 */
using System;
using System.Data;
using System.IO;
using ELBEREX.EmrSysDAL;
using MySqlConnector;

namespace ELBEREX.EmrSysCom
{
    /// <summary>
    /// 当前会话的全局变量：登录用户、当前病人及本次住院
    /// </summary>
    public static class EmrSysPubVar
    {
        private static string m_strUserID = "";
        private static string m_strUserName = "";
        private static string m_strDeptCode = "";
        private static string m_strDeptName = "";
        private static string m_strPatientID = "";
        private static int m_nVisitID;
        private static string m_strPatientName = "";
        private static string m_strInpNo = "";
        private static string m_strSex = "";
        private static DateTime m_dtBirthDate = DateTime.MinValue;
        private static DateTime m_dtAdmission = DateTime.MinValue;
        private static DateTime m_dtDischarge = DateTime.MinValue;
        private static string m_strPatientDeptCode = "";
        private static string m_strWardCode = "";
        private static int m_nBedNo;
        private static string m_strBedLabel = "";
        private static string m_strDoctorInCharge = "";
        private static string m_strChargeType = "";

        /// <summary>
        /// 从数据库读入登录用户及当前病人、本次住院的信息
        /// </summary>
        public static void loadSessionInfo(string strUserID, string strPatientID, int nVisitID)
        {
            // The department name comes through a left join, so a user whose department code is
            // missing from dept_dict still loads, with an empty DEPT_NAME.
            DataTable dt = DALUse.Query("select u.USER_NAME,u.USER_DEPT,d.DEPT_NAME from users u left join dept_dict d on d.DEPT_CODE=u.USER_DEPT where u.USER_ID=@id",
                new MySqlParameter("@id", strUserID)).Tables[0];
            // An unknown user returns before any field changes, leaving both the user and the
            // patient fields as they were.
            if (dt.Rows.Count < 1) return;
            m_strUserID = strUserID;
            m_strUserName = dt.Rows[0]["USER_NAME"].ToString();
            m_strDeptCode = dt.Rows[0]["USER_DEPT"].ToString();
            m_strDeptName = dt.Rows[0]["DEPT_NAME"].ToString();

            // Patient and visit are inner-joined, so an unknown patient or visit number yields no
            // row. The bed record is left-joined, so a missing bed leaves BED_LABEL null and the
            // label empty.
            dt = DALUse.Query("select p.NAME,p.INP_NO,p.SEX,p.DATE_OF_BIRTH,v.ADMISSION_DATE_TIME,v.DISCHARGE_DATE_TIME,v.DEPT_CODE,v.WARD_CODE,v.BED_NO,b.BED_LABEL,v.DOCTOR_IN_CHARGE,v.CHARGE_TYPE"
                + " from pat_master_index p join pat_visit v on v.PATIENT_ID=p.PATIENT_ID left join bed_rec b on b.WARD_CODE=v.WARD_CODE and b.BED_NO=v.BED_NO"
                + " where p.PATIENT_ID=@pid and v.VISIT_ID=@vid", new MySqlParameter("@pid", strPatientID), new MySqlParameter("@vid", nVisitID)).Tables[0];
            // Returning here keeps the user fields just set, while the patient fields keep
            // whatever they held before (the defaults on the first call).
            if (dt.Rows.Count < 1) return;
            DataRow dr = dt.Rows[0];
            m_strPatientID = strPatientID;
            m_nVisitID = nVisitID;
            m_strPatientName = dr["NAME"].ToString();
            m_strInpNo = dr["INP_NO"].ToString();
            m_strSex = dr["SEX"].ToString();
            // Null dates are stored as DateTime.MinValue, the same value the fields start with, so
            // a missing date and an unloaded session look alike. Null text columns become ""
            // through DBNull's ToString.
            m_dtBirthDate = dr["DATE_OF_BIRTH"] == DBNull.Value ? DateTime.MinValue : (DateTime)dr["DATE_OF_BIRTH"];
            m_dtAdmission = dr["ADMISSION_DATE_TIME"] == DBNull.Value ? DateTime.MinValue : (DateTime)dr["ADMISSION_DATE_TIME"];
            m_dtDischarge = dr["DISCHARGE_DATE_TIME"] == DBNull.Value ? DateTime.MinValue : (DateTime)dr["DISCHARGE_DATE_TIME"];
            m_strPatientDeptCode = dr["DEPT_CODE"].ToString();
            m_strWardCode = dr["WARD_CODE"].ToString();
            // BED_NO is converted rather than cast, so any numeric column type is accepted; a null
            // gives 0.
            m_nBedNo = dr["BED_NO"] == DBNull.Value ? 0 : Convert.ToInt32(dr["BED_NO"]);
            m_strBedLabel = dr["BED_LABEL"].ToString();
            m_strDoctorInCharge = dr["DOCTOR_IN_CHARGE"].ToString();
            m_strChargeType = dr["CHARGE_TYPE"].ToString();
        }

        public static string getUserID() { return m_strUserID; }
        public static string getOperator() { return m_strUserName; }
        public static string getDeptCode() { return m_strDeptCode; }
        public static string getDeptName() { return m_strDeptName; }
        public static string getCurPatientID() { return m_strPatientID; }
        public static int getCurPatientVisitID() { return m_nVisitID; }
        public static string getCurPatientName() { return m_strPatientName; }
        public static string getCurPatientInpNo() { return m_strInpNo; }
        public static string getCurPatientSex() { return m_strSex; }
        public static DateTime getCurPatientBirthDate() { return m_dtBirthDate; }
        public static DateTime getCurVisitAdmissionDateTime() { return m_dtAdmission; }
        /// <summary>出院时间，未出院为DateTime.MinValue</summary>
        public static DateTime getCurVisitDischargeDateTime() { return m_dtDischarge; }
        public static string getCurPatientDeptCode() { return m_strPatientDeptCode; }
        public static string getCurPatientWardCode() { return m_strWardCode; }
        public static int getCurPatientBedNo() { return m_nBedNo; }
        public static string getCurPatientBedLabel() { return m_strBedLabel; }
        public static string getCurPatientDoctorInCharge() { return m_strDoctorInCharge; }
        public static string getCurVisitChargeType() { return m_strChargeType; }

        /// <summary>
        /// 与服务器交换文件用的临时文件
        /// </summary>
        public static string getTempFileFullName()
        {
            // Every call returns the same fixed name in the current user's temp folder, so
            // retrieveEmrFile overwrites this file and storageEmrFile reads whatever was last
            // written there.
            return Path.Combine(Path.GetTempPath(), "EMRHisCustom.tmp");
        }
    }
}
