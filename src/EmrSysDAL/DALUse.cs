/*
 * Shorthand for DALUseSpecial.Query bound to the EMRConnect connection name, which other classes
 * also pass to DALUseSpecial directly.
 */
using System.Data;
using MySqlConnector;

namespace ELBEREX.EmrSysDAL
{
    /// <summary>
    /// 访问电子病历库(EMRConnect)
    /// </summary>
    public static class DALUse
    {
        public const string EMRConnect = "EMRConnect";

        public static DataSet Query(string SQLString, params MySqlParameter[] cmdParms)
        {
            return DALUseSpecial.Query(SQLString, EMRConnect, cmdParms);
        }
    }
}
