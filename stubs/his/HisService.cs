// Stand-in for the HIS web service. It answers the commands that EMRHisCustom posts
// (form-encoded arguments, the first one the command) from its own tables in the HIS database
// stand-in: POST /dataset answers a DataSet as XML with its schema.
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
                answer = DataSetXml(request);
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
        for (int i = 1; i < request.Length; i++)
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
}
