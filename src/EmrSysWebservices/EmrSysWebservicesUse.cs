/*
 * Sends a form-encoded POST to the configured HIS web-service URL plus a "str" or "dataset"
 * suffix. The reply comes back as a string or is parsed as a DataSet, and both public methods turn
 * a WebException into an empty result.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Net;
using System.Text;

namespace ELBEREX.EmrSysWebservices
{
    /// <summary>
    /// 调用HIS的Web服务：参数0是命令，其余为命令的参数
    /// </summary>
    public static class EmrSysWebservicesUse
    {
        private static string Post(string strKind, object[] arglist)
        {
            string[] args = new string[arglist.Length];
            // Each argument is converted to text and percent-escaped, then joined with & and no
            // key names, so {"getDept", "a b"} becomes the body getDept&a%20b.
            for (int i = 0; i < arglist.Length; i++)
                args[i] = Uri.EscapeDataString(Convert.ToString(arglist[i]));
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                return client.UploadString(ConfigurationManager.AppSettings["HISWebServiceUrl"] + strKind, string.Join("&", args));
            }
        }

        /// <summary>
        /// 返回字符串结果，调用失败时返回""
        /// </summary>
        public static string myEmrGenralStr(object[] arglist)
        {
            try
            {
                return Post("str", arglist);
            }
            catch (WebException)
            {
                return "";
            }
        }

        /// <summary>
        /// 返回DataSet结果，调用失败时返回空的DataSet
        /// </summary>
        public static DataSet myEmrGenralDataSet(object[] arglist)
        {
            DataSet ds = new DataSet();
            try
            {
                // ReadSchema expects the reply to carry its own inline XML schema.
                ds.ReadXml(new StringReader(Post("dataset", arglist)), XmlReadMode.ReadSchema);
            }
            catch (WebException)
            {
            }
            return ds;
        }
    }
}
