/*
 * Produces a plain-text report of the QVL template mappings. On a first, non-postback request with
 * no "param" query value, it reads the database server, name, user and password and the separators
 * from the query string. It then builds a connection string and runs the stored procedure
 * stp_GetQVLTemplateMapping. The six columns named in colSeq are copied into a local table, which
 * ProcessDataTable joins into delimited text for the response.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using System.Data.OracleClient;
using System.Data.Common;
using System.Text;
public partial class FrontEnd_QVLTemplateMappingReport : System.Web.UI.Page
{
    int nLoginStatusCode = -1;
    private string DBIP = "";
    private string DBName = "";
    private string DBUID = "";
    private string DBPWD = "";

    private int Category = -1;
    private string DealerCode = "";
    private int Connected = 0; 
    private int Application = -1;
    private int N2FA = -1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The report is written only on the initial request; postbacks write nothing.
        if (!Page.IsPostBack)
        { 
            QVLTemplateMappingReport();
        }

    }

    private string colsep = "|";
    private string rowsep = "\r\n";
    private string strRes = string.Empty;

    private DataTable dtNew = new DataTable();
    /// <summary>
    /// Each name here must exist as a column in the procedure's first result table, or the copy by
    /// name throws and the request ends with status 500.
    /// </summary>
    private string colSeq = "OperationCode|GroupCode|UserId|TemplateId|TemplateType|ExchangeCode";

    public bool QVLTemplateMappingReport()
    {
        if (Request.QueryString["param"] == null)
        {

            try
            {
                if (Request.QueryString["DBIP"] != null)
                {
                    DBIP = Request.QueryString["DBIP"].Trim();
                }
                if (Request.QueryString["DBName"] != null)
                {
                    DBName = Request.QueryString["DBName"].Trim();
                }
                if (Request.QueryString["DBUID"] != null)
                {
                    DBUID = Request.QueryString["DBUID"].Trim();
                }
                if (Request.QueryString["DBPWD"] != null)
                {
                    DBPWD = Request.QueryString["DBPWD"].Trim();
                }
                if (Request.QueryString["colsep"] != null)
                {
                    colsep = Request.QueryString["colsep"];
                }
                if (Request.QueryString["rowsep"] != null)
                {
                    rowsep = Request.QueryString["rowsep"];
                }


                string[] headers = colSeq.Trim().Split('|');

                // Columns are added only when colSeq holds at least two names; with the six here,
                // dtNew gets six columns in this order.
                if (headers.Length > 1)
                {
                    for (int i = 0; i < headers.Length; i++)
                    {
                        dtNew.Columns.Add(headers[i].Trim());
                    }
                }
               
                string connectionString = String.Empty;
                // Any connection value missing from the query string stays as the empty string set
                // in its field.
                DbConnectionStringBuilder csBuilder = new DbConnectionStringBuilder();
                csBuilder["Server"] = DBIP;
                csBuilder["DataBase"] = DBName;
                csBuilder["Uid"] = DBUID;
                csBuilder["Pwd"] = DBPWD;
                connectionString = csBuilder.ConnectionString;

                Database VMuagDB = DatabaseFactory.CreateDatabase(connectionString, true);

                DataSet dSRes = VMuagDB.ExecuteDataSet("stp_GetQVLTemplateMapping");

                // When the first result table has no rows, the response is the text "No record
                // found" instead of report rows.
                if (dSRes != null && dSRes.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < dSRes.Tables[0].Rows.Count; i++)
                    {
                        // The new row is appended before it is filled, so dtNew.Rows[i] is the row
                        // for source row i.
                        DataRow drNewRow = dtNew.NewRow();
                        dtNew.Rows.Add(drNewRow);

                        for (int j = 0; j < headers.Length; j++)
                        {
                            dtNew.Rows[i][headers[j].Trim()] = dSRes.Tables[0].Rows[i][headers[j].Trim()];
                        }
                    }

                    // With two rows and the default separators, the text is
                    // "a1|…|f1|\r\na2|…|f2|", because every value, including the last in a row, is
                    // followed by colsep.
                    strRes = ProcessDataTable(dtNew, colsep, rowsep);
                    Response.ContentType = "text/plain";
                    Response.Write(strRes);
                    return true;
                }
                else
                {
                    strRes = "No record found";
                    Response.ContentType = "text/plain";
                    Response.Write(strRes);
                }
            }
            catch (Exception ex)
            {
                // Failures while connecting, querying or copying are logged, and the response is
                // given status 500.
                FT.LogWriter.WriteLog("QVLTemplateMappingReport.aspx", "Page_Load", ex.ToString(), "PG");
                Response.StatusCode = 500;
            }
        }
        return true;
    }

    /// <summary>
    /// Adds rowsep before each row after the first by checking whether the builder already holds
    /// text. If anything throws, the error is swallowed and an empty string is returned.
    /// </summary>
    public static string ProcessDataTable(DataTable dt, string colsep, string rowsep)
    {
        string strRetVal = string.Empty;
        try
        {
            int col_cnt = dt.Columns.Count;

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (sb.Length > 0)
                    sb.Append(rowsep);

                for (int j = 0; j < col_cnt; j++)
                {
                    sb.Append(dt.Rows[i][j].ToString()).Append(colsep);
                }
            }
            strRetVal = sb.ToString();
        }
        catch (Exception ex)
        {
        }
        return strRetVal;
    }

    static string strProduct = string.Empty;
}
