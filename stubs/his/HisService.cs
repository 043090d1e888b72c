// Stand-in for the HIS web service. It answers the commands that EMRHisCustom posts
// (form-encoded arguments, the first one the command) from its own tables in the HIS database
// stand-in: POST /dataset answers a DataSet as XML with its schema, POST /str a string.
// Usage: mono HisService.exe URL CONNECTION_STRING
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using MySqlConnector;

static class HisService
{
    static string connectionString;

    static int Main(string[] args)
    {
        connectionString = args[1];
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add(args[0]);
        listener.Start();
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            string answer;
            try
            {
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                string[] request = body.Split('&');
                for (int i = 0; i < request.Length; i++)
                    request[i] = Uri.UnescapeDataString(request[i]);
                answer = context.Request.Url.AbsolutePath.EndsWith("dataset") ? DataSetXml(request) : Text(request);
            }
            catch (Exception ex)
            {
                context.Response.StatusCode = 500;
                answer = ex.Message;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }

    static MySqlCommand Command(MySqlConnection conn, string sql, string[] request)
    {
        MySqlCommand cmd = new MySqlCommand(sql, conn);
        for (int i = 0; i < request.Length; i++)
            cmd.Parameters.AddWithValue("@p" + i, request[i]);
        return cmd;
    }

    static string DataSetXml(string[] request)
    {
        string sql;
        switch (request[0])
        {
            case "OPERATION_ORDER":
                sql = "select ORDER_SN,ORDER_TEXT,ORDER_CODE,DATE_FORMAT(START_DATE_TIME,'%Y-%m-%d %H:%i:%s') as START_DATE_TIME,CAST('' AS CHAR(4)) as STATUS"
                    + " from his_orders where PATIENT_ID=@p1 and VISIT_ID=@p2 and ORDER_CLASS='F' order by ORDER_SN";
                break;
            case "VIEW_EMR_JY_JC_PRICE_DETAIL":
                sql = "select ITEM_NAME,CHARGE_PRICE,CHARGE_AMOUNT from his_price_detail where ORDER_CODE=@p1";
                break;
            default:
                throw new ArgumentException("unknown command " + request[0]);
        }
        DataSet ds = new DataSet();
        using (MySqlConnection conn = new MySqlConnection(connectionString))
        using (MySqlDataAdapter da = new MySqlDataAdapter(Command(conn, sql, request)))
            da.Fill(ds);
        StringWriter writer = new StringWriter();
        ds.WriteXml(writer, XmlWriteMode.WriteSchema);
        return writer.ToString();
    }

    /// <summary>
    /// GETAPPLYHISORDERCODE records an order of a charged order code and answers its serial number
    /// ("" for an unknown code); DELETEAPPLYHISORDERCODE cancels the patient's open order ("0", or
    /// "1" when there is none); the message commands record the message.
    /// </summary>
    static string Text(string[] request)
    {
        using (MySqlConnection conn = new MySqlConnection(connectionString))
        {
            conn.Open();
            switch (request[0])
            {
                case "GETAPPLYHISORDERCODE":
                    if (Convert.ToInt32(Command(conn, "select count(*) from his_price_detail where ORDER_CODE=@p3", request).ExecuteScalar()) == 0)
                        return "";
                    string sn = "H" + Command(conn, "select his_order_sn.nextval from dual", request).ExecuteScalar();
                    MySqlCommand insert = Command(conn, "insert into his_orders(PATIENT_ID,VISIT_ID,ORDER_SN,ORDER_CLASS,ORDER_CODE,START_DATE_TIME,ORDERING_PROVIDER,PERFORMED_BY,ORDER_STATUS)"
                        + " values(@p1,@p2,@sn,'A',@p3,sysdate,@p4,@p7,'1')", request);
                    insert.Parameters.AddWithValue("@sn", sn);
                    insert.ExecuteNonQuery();
                    return sn;
                case "DELETEAPPLYHISORDERCODE":
                    return Command(conn, "update his_orders set ORDER_STATUS='4' where PATIENT_ID=@p1 and VISIT_ID=@p2 and ORDER_SN=@p3 and ORDER_STATUS='1'", request)
                        .ExecuteNonQuery() > 0 ? "0" : "1";
                case "SENDAPPLYMSG":
                case "SENDBCAPPLYMSG":
                case "CANCELAPPLYMSG":
                case "CANCELBCAPPLYMSG":
                    Command(conn, "insert into his_messages values(@p0,@p1,sysdate)", request).ExecuteNonQuery();
                    return "0";
                default:
                    throw new ArgumentException("unknown command " + request[0]);
            }
        }
    }
}
