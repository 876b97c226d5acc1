/*
 * Talks to the sales-report web API and the local point-of-sale database for the service's sync
 * pass. The service first calls getMissingSalesDates to learn which days the server lacks. It
 * passes that list to the list overload of getSalesData, which totals each day from the database
 * into one table. It hands the table to pushSales to post, and ends with remoteUploadConfirm,
 * which sends the custom payment names and the version. Every request is an XML document with the
 * same franchise, location and pass header, posted to apiAddress plus an endpoint name, with at
 * most MAX_RETRY attempts; the log writer belongs to the caller.
 */
namespace DorleRo
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Xml;

    /// <summary>
    /// Holds only static members; every method takes its connection, credentials and log writer as
    /// arguments, so calls keep no state between them apart from the address and retry limit.
    /// </summary>
    class SyncFunctions
    {
        /// <summary>
        /// All three endpoints are resolved relative to this base address, read from the apiAddress
        /// setting.
        /// </summary>
        private static string apiAddress = DorleRo.Properties.Settings.Default.apiAddress;
        /// <summary>
        /// Number of attempts each network call makes. Every failed attempt raises the counter by
        /// one, so with 3 the loop tries at most three times. After the third failure the loop ends
        /// and the method carries on as if no response had come.
        /// </summary>
        private const int MAX_RETRY = 3;

        /// <summary>
        /// Serialises every row of DTSales into one salesDatas element and posts it to
        /// setSalesReports.php. DTSales must carry the twelve columns built by the list overload of
        /// getSalesData, because values are looked up by column name. A WebException that reaches
        /// the outer handler is only logged, so the caller continues. Any other exception is
        /// logged, flushed and rethrown.
        /// </summary>
        public static void pushSales(string franchiseName, string location, string pass, DataTable DTSales, StreamWriter logSW)
        {
            try
            {
                //create xml
                XmlDocument doc = new XmlDocument();
                // The declaration names UTF-8, matching the Encoding.UTF8 bytes that are sent
                // below.
                XmlNode docNode = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
                doc.AppendChild(docNode);

                // The other two requests use the same root element, so the server tells them apart
                // by endpoint, not by root.
                XmlNode mainNode = doc.CreateElement("DorleRoAPIRequest");
                doc.AppendChild(mainNode);

                XmlElement franchiseNameNode = doc.CreateElement("franchiseName");
                franchiseNameNode.InnerText = franchiseName;
                mainNode.AppendChild(franchiseNameNode);

                XmlElement locationNode = doc.CreateElement("location");
                locationNode.InnerText = location;
                mainNode.AppendChild(locationNode);

                XmlElement pwdNode = doc.CreateElement("APIPASS");
                pwdNode.InnerText = pass;
                mainNode.AppendChild(pwdNode);

                XmlElement salesElementNode = doc.CreateElement("salesDatas");
                mainNode.AppendChild(salesElementNode);

                // One salesData element per table row, in row order; an empty table still sends
                // the header with an empty salesDatas element.
                foreach (DataRow row in DTSales.Rows)
                {
                    XmlElement salesDataNode = doc.CreateElement("salesData");
                    salesElementNode.AppendChild(salesDataNode);

                    XmlElement dateNode = doc.CreateElement("salesDate");
                    // The date sits as text in a string-typed column, so it is parsed back with
                    // Convert.ToDateTime and reformatted as yyyy-MM-dd, which drops the midnight
                    // time part.
                    dateNode.InnerText = Convert.ToDateTime(row["salesDate"].ToString()).ToString("yyyy-MM-dd");
                    salesDataNode.AppendChild(dateNode);

                    XmlElement cashNode = doc.CreateElement("cashSales");
                    // The amount columns hold the text the decimals became when the row was added,
                    // and that text is sent unchanged.
                    cashNode.InnerText = row["cashSales"].ToString();
                    salesDataNode.AppendChild(cashNode);

                    XmlElement creditNode = doc.CreateElement("creditSales");
                    creditNode.InnerText = row["creditSales"].ToString();
                    salesDataNode.AppendChild(creditNode);

                    XmlElement checkNode = doc.CreateElement("checkSales");
                    checkNode.InnerText = row["checkSales"].ToString();
                    salesDataNode.AppendChild(checkNode);

                    XmlElement giftCardNode = doc.CreateElement("giftcardSales");
                    giftCardNode.InnerText = row["giftcardSales"].ToString();
                    salesDataNode.AppendChild(giftCardNode);

                    XmlElement giftCertNode = doc.CreateElement("giftcertSales");
                    giftCertNode.InnerText = row["giftcertSales"].ToString();
                    salesDataNode.AppendChild(giftCertNode);

                    XmlElement custom1Node = doc.CreateElement("custom1Sales");
                    custom1Node.InnerText = row["custom1Sales"].ToString();
                    salesDataNode.AppendChild(custom1Node);

                    XmlElement custom2Node = doc.CreateElement("custom2Sales");
                    custom2Node.InnerText = row["custom2Sales"].ToString();
                    salesDataNode.AppendChild(custom2Node);

                    XmlElement custom3Node = doc.CreateElement("custom3Sales");
                    custom3Node.InnerText = row["custom3Sales"].ToString();
                    salesDataNode.AppendChild(custom3Node);

                    XmlElement discountNode = doc.CreateElement("discounts");
                    discountNode.InnerText = row["discounts"].ToString();
                    salesDataNode.AppendChild(discountNode);

                    XmlElement taxNode = doc.CreateElement("tax");
                    taxNode.InnerText = row["tax"].ToString();
                    salesDataNode.AppendChild(taxNode);

                    XmlElement netNode = doc.CreateElement("netSales");
                    netNode.InnerText = row["netSales"].ToString();
                    salesDataNode.AppendChild(netNode);
                }

                // OuterXml includes the declaration; the document is serialised once and reused
                // for every attempt.
                string requestXML = doc.OuterXml;


                // Encoded once outside the loop, so each retry sends identical bytes.
                byte[] requestBytes = Encoding.UTF8.GetBytes(requestXML);

                //handle response
                XmlDocument responseXmlDoc = new XmlDocument();
                // Counts failed attempts: 0 before the first, and the loop stops when it reaches
                // MAX_RETRY.
                int retry = 0;
                while (retry < MAX_RETRY)
                {
                    try
                    {
                        //Define Request, anew for each attempt
                        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(apiAddress + "setSalesReports.php");
                        request.ContentType = "application/xml";
                        request.Method = "POST";
                        // Timeout is in milliseconds, so each attempt waits up to 5 seconds.
                        request.Timeout = 5000;

                        Stream reqStream = request.GetRequestStream();
                        reqStream.Write(requestBytes, 0, requestBytes.Length);

                        HttpWebResponse resp = (HttpWebResponse)request.GetResponse();
                        Stream respStream = resp.GetResponseStream();
                        // Only an OK status counts as success, and the streams are closed only in
                        // that branch before leaving the loop.
                        if (resp.StatusCode == HttpStatusCode.OK)
                        {
                            // Nothing is read from the parsed response. Loading it still makes a
                            // body that is not XML raise XmlException, and that counts as a failed
                            // attempt.
                            responseXmlDoc.Load(respStream);

                            reqStream.Close();
                            resp.Close();
                            respStream.Close();

                            break;
                        }
                        else
                        {
                            // This plain Exception is not one of the three caught below. It
                            // therefore leaves the loop at once and reaches the outer handler,
                            // which logs and rethrows it.
                            throw new Exception("Remote Server unreachable");
                        }
                    }
                    catch (System.TimeoutException ex)
                    {
                        // Each handler pre-increments retry before logging, so three failures log
                        // Retry_1, Retry_2 and Retry_3, with the prefix naming the exception kind.
                        logSW.WriteLine("TE: Retry_" + (++retry));
                        if (retry > MAX_RETRY)
                        {
                            throw ex;
                        }
                    }
                    catch (System.Xml.XmlException ex)
                    {
                        logSW.WriteLine("XE: Retry_" + (++retry));
                        if (retry > MAX_RETRY)
                        {
                            throw ex;
                        }
                    }
                    catch (System.Net.WebException ex)
                    {
                        logSW.WriteLine("WE: Retry_" + (++retry));
                        if (retry > MAX_RETRY)
                        {
                            throw ex;
                        }
                    }
                }




            }
            catch (System.Net.WebException ex)
            {
                // Only logged: the caller goes on to remoteUploadConfirm as if the upload had gone
                // through.
                logSW.WriteLine(ex.ToString());
            }
            catch (Exception ex)
            {
                // Written and flushed before rethrowing, so the details are in the file before the
                // caller's handler adds its own lines.
                logSW.Write(ex.ToString());
                logSW.Flush();
                throw ex;
            }

        }

        /// <summary>
        /// Totals one day's takings and appends them as a new row of FullTable. FullTable's columns
        /// must be in the order the list overload creates them. Amounts by payment type come from
        /// one query, and discount, tax and net sales from a second. Every failure, including an
        /// unknown payment type, is logged with its details and replaced by a generic exception.
        /// </summary>
        public static void getSalesData(SqlConnection conn, DateTime Date, DataTable FullTable, StreamWriter logSW)
        {
            DataTable Data = new DataTable();
            // Half-open day range: a Date of 14:30 on day D gives StartDate D 00:00 and EndDate
            // D+1 00:00, and the queries use >= start and < end, so midnight belongs to one day
            // only.
            DateTime StartDate = Date.Date;
            DateTime EndDate = Date.AddDays(1).Date;

            DataTable normalTaxTable = new DataTable();

            try
            {
                logSW.WriteLine("  StartDate:" + StartDate.ToShortDateString() + " Retrieving data");

                // Sums payments per type code for the day; grouping yields at most one row per
                // code, so the switch below can assign rather than add.
                SqlCommand query_cmd = new SqlCommand("SELECT PaymentTypeIDC, SUM(Amount) as Amount FROM qtactivePayment WHERE qtActivePayment.CreateDate >= @StartDate AND qtActivePayment.CreateDate < @EndDate  GROUP BY qtActivePayment.PaymentTypeIDC;", conn);
                query_cmd.Parameters.AddWithValue("StartDate", StartDate);
                query_cmd.Parameters.AddWithValue("EndDate", EndDate);
                SqlDataAdapter da = new SqlDataAdapter(query_cmd);


                // Fill opens the closed connection for the query and closes it again, so callers
                // need not open conn.
                da.Fill(Data);

                // The inner select groups by invoice and takes MAX of each field, so an invoice
                // with several payment rows counts once. Two rows of an invoice with Discount 2,
                // Tax 1 and Subtotal 20 contribute 2, 1 and 22. Invoices without a payment in
                // range fail the date filter and drop out.
                query_cmd = new SqlCommand("SELECT ISNULL(SUM(Discount),0) as Discount, ISNULL(SUM(Tax),0) as Tax, ISNULL(SUM(Subtotal),0) as NetSales FROM(SELECT MAX(Discount) as Discount, MAX(Tax) as Tax, MAX(Subtotal) + MAX(Discount) as Subtotal FROM JKRTDB.dbo.qtActivePayment RIGHT JOIN JKRTDB.dbo.qtActiveInvoice ON(qtActivePayment.InvoiceNumber = qtActiveInvoice.InvoiceNumber) WHERE qtActivePayment.CreateDate >= @StartDate AND qtActivePayment.CreateDate < @EndDate  GROUP BY qtActivePayment.InvoiceIDN) as normalTab;", conn);
                query_cmd.Parameters.AddWithValue("StartDate", StartDate);
                query_cmd.Parameters.AddWithValue("EndDate", EndDate);

                da = new SqlDataAdapter(query_cmd);
                // The outer select has no GROUP BY, so it returns one row, and ISNULL turns a day
                // without invoices into zeros.
                da.Fill(normalTaxTable);

                da.Dispose();

                // A payment type with no payments that day stays 0.
                decimal CS = 0;
                decimal CC = 0;
                decimal CH = 0;
                decimal GC = 0;
                decimal GT = 0;
                decimal C1 = 0;
                decimal C2 = 0;
                decimal C3 = 0;
                decimal discount = 0;
                decimal tax = 0;
                decimal netSales = 0;

                
                foreach (DataRow row in Data.Rows)
                {
                    // Type codes map to the columns in order: cash, credit, check, gift card, gift
                    // certificate, then custom types 1 to 3.
                    switch (row["PaymentTypeIDC"].ToString())
                    {
                        case "CS":
                            CS = Convert.ToDecimal(row["Amount"]);
                            break;
                        case "CC":
                            CC = Convert.ToDecimal(row["Amount"]);
                            break;
                        case "CH":
                            CH = Convert.ToDecimal(row["Amount"]);
                            break;
                        case "GC":
                            GC = Convert.ToDecimal(row["Amount"]);
                            break;
                        case "GT":
                            GT = Convert.ToDecimal(row["Amount"]);
                            break;
                        case "C1":
                            C1 = Convert.ToDecimal(row["Amount"]);
                            break;
                        case "C2":
                            C2 = Convert.ToDecimal(row["Amount"]);
                            break;
                        case "C3":
                            C3 = Convert.ToDecimal(row["Amount"]);
                            break;
                        // A NetSales code sets netSales here, but the second query's value
                        // replaces it whenever that query returned a row.
                        case "NetSales":
                            netSales = Convert.ToDecimal(row["Amount"]);
                            break;
                            // A payment row with an empty type code is counted as the first custom
                            // type.
                            case "":
                            C1 = Convert.ToDecimal(row["Amount"]);
                            break;
                        // An unknown code aborts the whole day, and in the list overload every
                        // later day too, instead of being skipped.
                        default:
                            logSW.WriteLine("ERROR UNRECOGNIZED PAYMENT TYPE");
                            throw new Exception("UNRECOGNIZED PAYMENT TYPE");
                    }
                }

                // With a row present, these three values overwrite the zero defaults.
                if (normalTaxTable.Rows.Count > 0)
                {
                    discount = Convert.ToDecimal(normalTaxTable.Rows[0]["Discount"]);
                    tax = Convert.ToDecimal(normalTaxTable.Rows[0]["Tax"]);
                    netSales = Convert.ToDecimal(normalTaxTable.Rows[0]["NetSales"]);
                }



                // Values go in by position, matching the list overload's column order; the stored
                // date is the day's midnight, not the time passed in.
                FullTable.Rows.Add(StartDate, CS, CC, CH, GC, GT, C1, C2, C3, discount, tax, netSales);
            }
            catch (Exception ex)
            {
                logSW.Write(ex.ToString());
                // Every failure is reported with this one message; the original exception text is
                // kept only in the log.
                throw new Exception("Cannot connect to Database");
            }

            return;
        }

        //multiple days
        public static DataTable getSalesData(SqlConnection conn, List<string> missingDates, StreamWriter logSW)
        {
            // Columns are added without a type, so they are string columns and the decimals and
            // the date are stored as text.
            DataTable FullTable = new DataTable();
            FullTable.Columns.Add("salesDate");
            FullTable.Columns.Add("cashSales");
            FullTable.Columns.Add("creditSales");
            FullTable.Columns.Add("checkSales");
            FullTable.Columns.Add("giftcardSales");
            FullTable.Columns.Add("giftcertSales");
            FullTable.Columns.Add("custom1Sales");
            FullTable.Columns.Add("custom2Sales");
            FullTable.Columns.Add("custom3Sales");
            FullTable.Columns.Add("discounts");
            FullTable.Columns.Add("tax");
            FullTable.Columns.Add("netSales");
            // Days are processed in list order, one row each. A day that throws ends the loop, so
            // no table is returned for that run. Each string from the server must be parseable by
            // Convert.ToDateTime in the current culture.
            foreach (string day in missingDates)
            {
                getSalesData(conn, Convert.ToDateTime(day), FullTable, logSW);
            }

            return FullTable;
        }

        /// <summary>
        /// Asks getMissingSalesDatas.php which days since syncStartDate the server still lacks.
        /// Returns the text of each date element in document order. Dates are added only after an
        /// OK response has been parsed, so a run where every attempt fails returns an empty list
        /// and the caller skips the upload.
        /// </summary>
        public static List<string> getMissingSalesDates(string franchiseName, string location, string pass, DateTime syncStartDate, StreamWriter logSW)
        {
            List<string> missingDates = new List<string>();

            try
            {
                //create xml
                XmlDocument doc = new XmlDocument();
                XmlNode docNode = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
                doc.AppendChild(docNode);

                XmlNode mainNode = doc.CreateElement("DorleRoAPIRequest");
                doc.AppendChild(mainNode);

                XmlElement franchiseNameNode = doc.CreateElement("franchiseName");
                franchiseNameNode.InnerText = franchiseName;
                mainNode.AppendChild(franchiseNameNode);

                XmlElement locationNode = doc.CreateElement("location");
                locationNode.InnerText = location;
                mainNode.AppendChild(locationNode);

                XmlElement pwdNode = doc.CreateElement("APIPASS");
                pwdNode.InnerText = pass;
                mainNode.AppendChild(pwdNode);

                XmlElement startDateNode = doc.CreateElement("syncStartDate");
                // ToString() formats the date in the machine's current culture, so that is the
                // form the server receives.
                startDateNode.InnerText = syncStartDate.ToString();
                mainNode.AppendChild(startDateNode);

                string requestXML = doc.OuterXml;

                byte[] requestBytes = Encoding.UTF8.GetBytes(requestXML);

                //handle response
                XmlDocument responseXmlDoc = new XmlDocument();
                int retry = 0;
                while (retry < MAX_RETRY) {
                    try
                        {
                            //Define Request, anew for each attempt
                            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(apiAddress + "getMissingSalesDatas.php");
                            request.ContentType = "application/xml";
                            request.Method = "POST";
                            request.Timeout = 5000;

                            Stream reqStream = request.GetRequestStream();
                            reqStream.Write(requestBytes, 0, requestBytes.Length);

                            HttpWebResponse resp = (HttpWebResponse)request.GetResponse();
                            Stream respStream = resp.GetResponseStream();
                            if (resp.StatusCode == HttpStatusCode.OK)
                            {
                                responseXmlDoc.Load(respStream);
                                XmlElement root = responseXmlDoc.DocumentElement;

                                // Absolute XPath: a response with a different root or layout
                                // yields zero nodes and an empty list, not an error.
                                XmlNodeList nodeList = root.SelectNodes("/DorleRoAPIResponse/missingDates/date");

                                logSW.WriteLine("Number of missing dates = " + nodeList.Count);
                                foreach (XmlNode node in nodeList)
                                {
                                    missingDates.Add(node.InnerText);
                                }

                                reqStream.Close();
                                resp.Close();
                                respStream.Close();

                                break;
                            }
                            else
                            {
                                throw new Exception("Remote Server unreachable");
                            }
                        }
                        catch (System.TimeoutException ex)
                        {
                            // Flushed after every retry line, so progress shows in the file while
                            // later attempts are still waiting.
                            logSW.WriteLine("Timeout Exception: Retry_" + (++retry));
                            logSW.Flush();

                            if (retry > MAX_RETRY)
                            {
                                throw ex;
                            }
                        }
                        catch (System.Xml.XmlException ex)
                        {
                            logSW.WriteLine("Xml Exception: Retry_" + (++retry));
                            logSW.Flush();
                            if (retry > MAX_RETRY)
                            {
                                throw ex;
                            }
                        }
                        catch (System.Net.WebException ex)
                        {
                            // Unlike the other two handlers, this one also logs the full exception
                            // text for each attempt.
                            logSW.WriteLine("Web Exception: Retry_" + (++retry) + ex.ToString());
                            logSW.Flush();
                            if (retry > MAX_RETRY)
                            {
                                throw ex;
                            }
                        }
                
                }

                

                
               

            }
            catch (System.Net.WebException ex)
            {
                // Logged and ignored; the method still returns the list as it stands.
                logSW.WriteLine(ex.ToString());
                //can ignore
            }
            catch (Exception ex)
            {
                // Other exceptions go to SyncTask, which logs them and skips the rest of that
                // pass.
                throw ex;
            }

            return missingDates;
        }

        /// <summary>
        /// Reports the three custom payment type names and this build's Version setting to
        /// confirmSync.php at the end of a sync. The preference query runs before the try, so a
        /// database error there reaches the caller. Once the request is being built, every
        /// exception is swallowed and the method returns normally.
        /// </summary>
        public static void remoteUploadConfirm(SqlConnection conn, string franchiseName, string location, string pass, StreamWriter logSW)
        {
            //grab custom payment type names from database
            SqlCommand query_cmd = new SqlCommand("SELECT PrefKey, PrefValue FROM[JKRTDB].[dbo].sPreference WHERE PrefKey Like 'CustomPaymentTypeName%' AND PrefValue NOT LIKE '%Custom%' ORDER BY ModifyDate", conn);
            DataTable table = new DataTable();
            SqlDataAdapter da = new SqlDataAdapter(query_cmd);
            // Fill opens and closes conn itself; this is the only database access in the method.
            da.Fill(table);

            // The defaults stay when a name is absent or still contains "Custom", since the query
            // drops such values.
            string cNameOne = "NO NAME";
            string cNameTwo = "NO NAME";
            string cNameThree = "NO NAME";

            // Rows arrive ordered by ModifyDate, so if a key appears more than once the most
            // recently modified value wins; other keys are ignored.
            foreach (DataRow row in table.Rows)
            {
                switch (row["PrefKey"].ToString())
                {
                    case "CustomPaymentTypeName1":
                        cNameOne = row["PrefValue"].ToString();
                        break;
                    case "CustomPaymentTypeName2":
                        cNameTwo = row["PrefValue"].ToString();
                        break;
                    case "CustomPaymentTypeName3":
                        cNameThree = row["PrefValue"].ToString();
                        break;
                }
            }
   

            try
            {
                //create xml
                XmlDocument doc = new XmlDocument();
                XmlNode docNode = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
                doc.AppendChild(docNode);

                XmlElement mainNode = doc.CreateElement("DorleRoAPIRequest");
                doc.AppendChild(mainNode);

                XmlElement franchiseNameNode = doc.CreateElement("franchiseName");
                franchiseNameNode.InnerText = franchiseName;
                mainNode.AppendChild(franchiseNameNode);

                XmlElement locationNode = doc.CreateElement("location");
                locationNode.InnerText = location;
                mainNode.AppendChild(locationNode);

                XmlElement pwdNode = doc.CreateElement("APIPASS");
                pwdNode.InnerText = pass;
                mainNode.AppendChild(pwdNode);

                XmlElement customNameNode = doc.CreateElement("customNames");
                mainNode.AppendChild(customNameNode);

                    XmlElement cn1Node = doc.CreateElement("custom1Name");
                    cn1Node.InnerText = cNameOne;
                    customNameNode.AppendChild(cn1Node);

                    XmlElement cn2Node = doc.CreateElement("custom2Name");
                    cn2Node.InnerText = cNameTwo;
                    customNameNode.AppendChild(cn2Node);

                    XmlElement cn3Node = doc.CreateElement("custom3Name");
                    cn3Node.InnerText = cNameThree;
                    customNameNode.AppendChild(cn3Node);

                XmlElement versionNode = doc.CreateElement("syncVersion");
                // The version comes from application settings, so the server learns which build
                // confirmed.
                versionNode.InnerText = DorleRo.Properties.Settings.Default.Version;
                mainNode.AppendChild(versionNode);

                string requestXML = doc.OuterXml;

                byte[] requestBytes = Encoding.UTF8.GetBytes(requestXML);

                //handle response
                XmlDocument responseXmlDoc = new XmlDocument();
                int retry = 0;
                while (retry < MAX_RETRY) {
                    try
                        {
                        //Define Request, anew for each attempt
                        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(apiAddress + "confirmSync.php");
                        request.ContentType = "application/xml";
                        request.Method = "POST";
                        request.Timeout = 5000;

                        Stream reqStream = request.GetRequestStream();
                        reqStream.Write(requestBytes, 0, requestBytes.Length);

                        HttpWebResponse resp = (HttpWebResponse)request.GetResponse();
                            Stream respStream = resp.GetResponseStream();
                            // No body is read here; any OK response counts as confirmation.
                            if (resp.StatusCode == HttpStatusCode.OK)
                            {
                                reqStream.Close();
                                resp.Close();
                                respStream.Close();

                            break;
                            }
                            else {
                            // A status other than OK is retried by a direct increment instead of
                            // an exception, still using one of the MAX_RETRY attempts.
                            logSW.Write("[FAILED to receive confirmation from server]");
                            retry++;
                            }

                        }
                        catch (System.TimeoutException ex)
                        {
                            logSW.WriteLine("Retry_" + (++retry));
                            logSW.Flush();
                            if (retry > MAX_RETRY)
                        {
                            throw ex;
                        }
                        }
                        catch (System.Xml.XmlException ex)
                        {
                            logSW.WriteLine("Retry_"+ (++retry));
                            logSW.Flush();
                            if (retry > MAX_RETRY)
                        {
                            throw ex;
                        }
                        }
                        catch (System.Net.WebException ex)
                        {
                            logSW.WriteLine("Retry_"+ (++retry));
                            logSW.Flush();
                            if (retry > MAX_RETRY)
                        {
                            throw ex;
                        }
                        }
                }
               


            }
            catch (System.Net.WebException ex)
            {
                // Only logged; the confirmation step never stops the sync pass.
                logSW.WriteLine(ex.ToString());
            }
            catch (Exception)
            {
            
            }

        }
    }
}
