/*
 * Runs a Windows service that serves an XML-over-HTTP API on port 11263 backed by a SQL Server
 * database. OnStart starts the HttpListener and runs RunServer on a pool thread; RunServer waits
 * for one accept at a time and passes each request to Handle, which picks a handler by exact path.
 * Handlers parse the XML request body, open their own SqlConnection built from the shared
 * connection string, and answer with an XML document through writeResponse or with a bare status
 * through writeStatus; any handler exception becomes a 500. logWriteLine appends events to a daily
 * file under a lock shared by all threads.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Xml;

namespace ValneNo
{
    public class svcValneNo : ServiceBase
    {
        /// <summary>
        /// Created in OnStart and closed in OnStop; its IsListening flag is what ends the RunServer
        /// loop.
        /// </summary>
        private HttpListener listener;
        /// <summary>
        /// Never opened here; the handlers only read its ConnectionString to build a connection per
        /// request, so concurrent requests never share one connection.
        /// </summary>
        private SqlConnection JKConn;
        /// <summary>
        /// Set to config.xml beside the executable.
        /// </summary>
        static string configFilePath;
        /// <summary>
        /// Names a folder, not a file; logWriteLine adds the daily file name, and the folder must
        /// already exist or StreamWriter throws.
        /// </summary>
        static string logFilePath;
        /// <summary>
        /// Serializes log writes from the request threads, which run in parallel, so two entries
        /// never open the same day file at once.
        /// </summary>
        object logLock;
        private IContainer components = null;

        public svcValneNo()
        {
            InitializeComponent();
            //Build the File directories for Config File and Log File.
            configFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,"config.xml");
            // Resolved against the executable's base directory rather than the working directory,
            // which for a service is not the install folder.
            logFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");

            logLock = new object();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ServiceName = "Service1";
        }

        //OnStart
        //This method will instantiate the database objects and begin the HTTP Listener.
        //The HTTP Listener then uses an Async call to begin actually processing http request.
        protected override void OnStart(string[] args)
        {
            logWriteLine("[START] - " + DateTime.Now.ToString());


            // Building the connection object does not contact the server, so a database that is
            // down only surfaces later as 500 responses.
            this.JKConn = new SqlConnection("Server = localhost\\GARLATO; Database = JKTTDB; Integrated Security = True;");

            listener = new HttpListener();
            // The * host accepts any host name on this port; registering these prefixes needs a
            // URL reservation or administrative rights, which LocalSystem has.
            listener.Prefixes.Add("http://*:11263/logIn/");
            listener.Prefixes.Add("http://*:11263/priceChange/");
            listener.Prefixes.Add("http://*:11263/itemCreate/");
            listener.Prefixes.Add("http://*:11263/inventoryChange/");
            listener.Prefixes.Add("http://*:11263/itemUpdate/");
            listener.Prefixes.Add("http://*:11263/pricingChanged/");
            listener.Prefixes.Add("http://*:11263/departmentChanged/");
            listener.Prefixes.Add("http://*:11263/getAllInventory/");
            listener.Prefixes.Add("http://*:11263/getAllEmployee/");
            // Throws if the port is taken or a prefix cannot be registered, and the exception
            // fails the service start.
            listener.Start();

            Action wrapperAction = new Action(RunServer);
            AsyncCallback completedCallback = new AsyncCallback(RunServerCallback);
            // Delegate BeginInvoke runs RunServer on a pool thread so OnStart can return to the
            // service control manager promptly; RunServerCallback receives the action back as
            // state to end it.
            wrapperAction.BeginInvoke(completedCallback, wrapperAction);
        }

        //OnStop
        //Write the date and time to the Log text file.
        protected override void OnStop()
        {
            logWriteLine("[STOP] - " + DateTime.Now.ToString());
            // Stops listening, which makes IsListening false so RunServer leaves its loop once its
            // current wait returns.
            listener.Close();
        }

        //RunServer
        //This is the method wrapped into the action that will run until the
        //HTTP Listener is no longer listening, signaling the end of the program run.
        private void RunServer()
        {
            // Checked only between accepts, so the loop ends on the first pass after Close.
            while (listener.IsListening)
            {
                //Begin getting the HTTP context, and wait for the async signal to close the loop.
                IAsyncResult asynResult = listener.BeginGetContext(new AsyncCallback(Handle), listener);
                // Blocks until a request arrives, then loops to post the next accept while Handle
                // runs on the callback thread, so several requests can be handled at once.
                asynResult.AsyncWaitHandle.WaitOne();
            }
        }

        //Handle
        //Switch case block to then route to a specific code block per URL path.
        private void Handle(IAsyncResult result)
        {
			HttpListener listener = (HttpListener)result.AsyncState;
			HttpListenerContext context = listener.EndGetContext(result);
			// The match is exact, so a trailing slash or query string, such as /logIn?x=1, falls
			// to the default case; registered prefixes without a case here, such as /itemCreate,
			// also get 404.
			switch (context.Request.Url.PathAndQuery)
			{
				case "/priceChange":
					processPriceChange(context);
					break;
				case "/inventoryChange":
					processInventoryChange(context);
					break;
				case "/getAllInventory":
                    logWriteLine("[REQUEST] - Get All Inventory " + context.Request.RemoteEndPoint.ToString());
                    processGetAllInventory(context);
                    logWriteLine("[COMPLETE] - Get All Inventory " + context.Request.RemoteEndPoint.ToString());
                    break;
                case "/getAllEmployee":
                    logWriteLine("[REQUEST] - Get All Employee " + context.Request.RemoteEndPoint.ToString());
                    processGetAllEmployees(context);
                    logWriteLine("[COMPLETE] - Get All Employee " + context.Request.RemoteEndPoint.ToString());
                    break;
                case "/logIn":
					processLogIn(context);
					break;
                default:
                    writeStatus(HttpStatusCode.NotFound, context);
                    break;
			}

		}

        //RunServerCallback
        //Ends the wrapped action; any exception it raised is swallowed.
        private void RunServerCallback(IAsyncResult ar)
        {
            try
            {

                Action wrapperAction = (Action)ar.AsyncState;
                // EndInvoke rethrows any exception RunServer raised, which the empty catch then
                // drops.
                wrapperAction.EndInvoke(ar);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Posts one accept whose completion goes to Callback; a null listener posts nothing.
        /// </summary>
        private void AsyncProcessing(HttpListener listener)
        {
            if (listener == null) return;
            listener.BeginGetContext(new AsyncCallback(Callback), listener);
        }

        private void Callback(IAsyncResult result)
        {
            HttpListenerContext context = null;
            // Locks the service instance, ends the accept, and while still listening posts the
            // next accept through AsyncProcessing, so accepts chain one after another.
            lock (this)
            {
                HttpListener tmpListener = (HttpListener)result.AsyncState;
                if (!tmpListener.IsListening)
                    return;
                context = tmpListener.EndGetContext(result);
                AsyncProcessing(tmpListener);
            }
        }

        //processGetAllInventory
        //This method is the response to the HTTP Listener for streaming the Inventory data.
        private void processGetAllInventory(HttpListenerContext context)
        {
            //Each request has a connection of its own, since requests are handled at the same time.
            SqlConnection JKConn = new SqlConnection(this.JKConn.ConnectionString);
            try
            {
                XmlDocument xDocRequest = new XmlDocument();
                // The body must be well-formed XML even though its content is not read; an empty
                // body makes Load throw and the client gets 500.
                xDocRequest.Load(context.Request.InputStream);

				XmlDocument xDoc = new XmlDocument();
				XmlNode docNode = xDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
				xDoc.AppendChild(docNode);
				XmlElement Response = xDoc.CreateElement("SyletroInventoryAPIResponse");
				xDoc.AppendChild(Response);
                XmlElement items = xDoc.CreateElement("Items");
                Response.AppendChild(items);

                using (DataTable items_table = new DataTable())
                {
                    // The LEFT JOIN keeps items with no matching department; for them Department
                    // is DBNull and becomes an empty element.
                    using (SqlDataAdapter sda = new SqlDataAdapter("SELECT ItemIDN, UPC, rItem.Name as Description, Price, rList.Name as Department, OnHand FROM rItem LEFT JOIN rList ON (rItem.DepartmentIDN = rList.ListIDN);", JKConn))
                    {
                        
                        // Fill opens the closed connection itself and closes it again after
                        // reading, so no explicit Open or Close is needed here.
                        sda.Fill(items_table);
                        tableToXmlElement(items_table, xDoc, items, "Item");

                        writeResponse(xDoc, context);
                    }
                }


            }
            catch (Exception)
            {
                // Any failure, from a bad body to a SQL error, answers 500 with no body.
                writeStatus(HttpStatusCode.InternalServerError, context);
            }
            finally
            {
                
            }
        }

        //processGetAllEmployees
        //This method is the response to the HTTP Listener for returning the Employee data.
        private void processGetAllEmployees(HttpListenerContext context)
        {
            SqlConnection JKConn = new SqlConnection(this.JKConn.ConnectionString);
            try
            {
                XmlDocument xDocRequest = new XmlDocument();
                // As with inventory, a body that is not XML gives 500.
                xDocRequest.Load(context.Request.InputStream);

                XmlDocument xDoc = new XmlDocument();
                XmlNode docNode = xDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
                xDoc.AppendChild(docNode);
                XmlElement Response = xDoc.CreateElement("SyletroInventoryAPIResponse");
                xDoc.AppendChild(Response);
                XmlElement employees = xDoc.CreateElement("Employees");
                Response.AppendChild(employees);

                using (DataTable employees_table = new DataTable())
                {
                    using (SqlDataAdapter sda = new SqlDataAdapter("SELECT EmployeeIDN, FirstName, LastName FROM tEmployee;", JKConn))
                    {
                        sda.Fill(employees_table);
                        tableToXmlElement(employees_table, xDoc, employees, "Employee");

                        writeResponse(xDoc, context);
                    }
                }
            }
            catch
            {
                writeStatus(HttpStatusCode.InternalServerError, context);
            }

        }

        //processPriceChange
        private void processPriceChange(HttpListenerContext context)
        {
            processItemChange(context, "Price");
        }

        //processItemChange
        //Sets the given rItem column of each requested Item from its ItemIDN and the element of that name.
        private void processItemChange(HttpListenerContext context, string column)
        {
            SqlConnection JKConn = new SqlConnection(this.JKConn.ConnectionString);
            try
            {
                XmlDocument xDocRequest = new XmlDocument();
                xDocRequest.Load(context.Request.InputStream);
                // A request without an EmployeeIDN element throws here and is answered with 500
                // before any row changes.
                string EmployeeIDN = xDocRequest.SelectSingleNode(".//EmployeeIDN").InnerText;

                XmlDocument xDoc = new XmlDocument();
                XmlNode docNode = xDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
                xDoc.AppendChild(docNode);
                XmlElement Response = xDoc.CreateElement("SyletroInventoryAPIResponse");
                xDoc.AppendChild(Response);
                

                // Opened once and reused by every UPDATE in the loop; the finally block closes it.
                JKConn.Open();
                // Matches Item elements at any depth below any Items element; with none, nothing
                // is updated and the client still gets the empty response.
                foreach(XmlNode node in xDocRequest.SelectNodes(".//Items//Item"))
                {
                    // The column name comes only from the two callers, Price or OnHand, and
                    // selects both the rItem column and the request element to read.
                    SqlCommand update_cmd = new SqlCommand("UPDATE rItem SET " + column + " = @Value WHERE ItemIDN = @ItemIDN;", JKConn);
                    // The invariant culture means "4.99" parses as 4.99 whatever the server's
                    // regional settings are.
                    update_cmd.Parameters.AddWithValue("Value", Convert.ToDecimal(node.SelectSingleNode(column).InnerText, CultureInfo.InvariantCulture));
                    update_cmd.Parameters.AddWithValue("ItemIDN", Convert.ToInt32(node.SelectSingleNode("ItemIDN").InnerText));
                    // Each UPDATE commits on its own; if the third item fails, the first two stay
                    // changed and the client gets 500.
                    update_cmd.ExecuteNonQuery();
                }


                //Encode the document for the response.
                byte[] buffer = System.Text.Encoding.UTF8.GetBytes(xDoc.InnerXml);

                // The response is just the declaration and an empty root element, so a 200 means
                // every item was updated.
                context.Response.StatusCode = (int)HttpStatusCode.OK;
                context.Response.KeepAlive = false;
                context.Response.ContentLength64 = buffer.Length;

                using (System.IO.Stream output = context.Response.OutputStream)
                {
                    output.Write(buffer, 0, buffer.Length);
                }
            }
            catch
            {
                writeStatus(HttpStatusCode.InternalServerError, context);
            }
            finally
            {
                // Runs on success and failure alike, releasing the connection opened before the
                // loop.
                JKConn.Close();
            }
        }

        //processLogIn
        private void processLogIn(HttpListenerContext context)
        {
            SqlConnection JKConn = new SqlConnection(this.JKConn.ConnectionString);
            try
            {
                XmlDocument xDocRequest = new XmlDocument();
                xDocRequest.Load(context.Request.InputStream);
                
                //Get the nodes required for the input parameters.
                string EmployeeIDN = xDocRequest.SelectSingleNode(".//EmployeeIDN").InnerText;
                // A missing EmployeePass element throws here and ends in the catch below as a
                // failed login.
                string EmployeePass = xDocRequest.SelectSingleNode(".//EmployeePass").InnerText;

                
                XmlDocument xDoc = new XmlDocument();
                //Build the response XML.
                XmlNode docNode = xDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
                xDoc.AppendChild(docNode);
                XmlElement Response = xDoc.CreateElement("SyletroInventoryAPIResponse");
                xDoc.AppendChild(Response);
                
                using (DataTable employee_table = new DataTable())
                {
                    // The values are sent as parameters, not spliced into the SQL text, and both
                    // must match the same row.
                    using (SqlDataAdapter sda = new SqlDataAdapter("SELECT EmployeeIDN, FirstName, LastName FROM tEmployee WHERE EmployeeIDN = @EmployeeIDN AND Password = @EmployeePass;", JKConn))
                    {
                        sda.SelectCommand.Parameters.AddWithValue("EmployeeIDN", EmployeeIDN);
                        sda.SelectCommand.Parameters.AddWithValue("EmployeePass", EmployeePass);
                        sda.Fill(employee_table);
                        // No match still answers 200; the client tells failure from the empty root
                        // element.
                        if (employee_table.Rows.Count == 0)
                        {
                            logWriteLine("LOGIN FAILED");
                        }
                        // Unlike getAllEmployee, the matched Employee element goes straight under
                        // the root with no wrapper element.
                        tableToXmlElement(employee_table, xDoc, Response, "Employee");
                    }
                }

                writeResponse(xDoc, context);
            }
            catch
            {
                // Parse and database errors are logged the same way as wrong credentials before
                // the 500.
                logWriteLine("LOGIN FAILED");
                writeStatus(HttpStatusCode.InternalServerError, context);
            }
            finally
            {
            }
        }

        //processInventoryChange
        private void processInventoryChange(HttpListenerContext context)
        {
            processItemChange(context, "OnHand");
        }

        //tableToXmlElement
        //This method is used to convert a SQL Data Table to a valid XML Element with child nodes.
        //XMLElement.label
        // - XMLNode.label
        //   - XMLNode.column-name
        private void tableToXmlElement(DataTable dtab, XmlDocument xDoc, XmlElement parentNode, string label)
        {
            //Each row in the datatable becomes a node.
            foreach (DataRow row in dtab.Rows)
            {
                // For a row with ItemIDN 7 and Price 4.99 this builds an Item element holding
                // ItemIDN 7 and Price 4.99 child elements, in column order.
                XmlElement node = xDoc.CreateElement(label);
                parentNode.AppendChild(node);

                //For each column in that row, there will be a child node.
                foreach (DataColumn col in dtab.Columns)
                {
                    string columnName = col.ColumnName;
                    // Column names and aliases become element names, so each must be a valid XML
                    // name or CreateElement throws.
                    XmlElement childNode = xDoc.CreateElement(columnName);
                    // A DBNull value prints as an empty string, giving an empty element rather
                    // than a missing one.
                    childNode.InnerText = row[columnName].ToString();
                    node.AppendChild(childNode);
                }
            }
        }

        //writeResponse
        //Response back to the client.
        private void writeResponse(XmlDocument xDoc, HttpListenerContext context)
        {
            //Encode the document for the response.
            byte[] buffer = System.Text.Encoding.UTF8.GetBytes(xDoc.InnerXml);

            // Headers must be set before the body is written, since the first write sends them.
            context.Response.StatusCode = (int)HttpStatusCode.OK;
            // With KeepAlive off, every request uses its own TCP connection.
            context.Response.KeepAlive = false;
            context.Response.ContentLength64 = buffer.Length;

            // Disposing the output stream completes the response, so nothing can be written after
            // this block.
            using (System.IO.Stream output = context.Response.OutputStream)
            {
                output.Write(buffer, 0, buffer.Length);
            }
        }

        //writeStatus
        //Answers the client with the status alone.
        private void writeStatus(HttpStatusCode status, HttpListenerContext context)
        {
            // Set before Close because Close sends the headers, with an empty body.
            context.Response.StatusCode = (int)status;
            context.Response.Close();
        }


        /// <summary>
        /// Appends Message and a newline to a file named for the current day as yyyyMMdd plus .txt,
        /// so a new file starts each day and append mode keeps earlier entries.
        /// </summary>
        private void logWriteLine(string Message)
        {
            //Waits if someone else is logging, and locks the file for sharing until this entry is written.
            lock (logLock)
            using (StreamWriter logFile = new StreamWriter(Path.Combine(logFilePath, DateTime.Now.ToString("yyyyMMdd") + ".txt"), true))
            {

                logFile.WriteLine(Message);
            }
        }

        /// <summary>
        /// Same as logWriteLine but adds no newline, so the next entry continues on the same line.
        /// </summary>
        private void logWrite(string Message)
        {
            //Waits if someone else is logging, and locks the file for sharing until this entry is written.
            lock (logLock)
            using (StreamWriter logFile = new StreamWriter(Path.Combine(logFilePath, DateTime.Now.ToString("yyyyMMdd") + ".txt"), true))
            {

                logFile.Write(Message);
            }
        }
    }
}
