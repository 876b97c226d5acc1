/*
 * Starts the inventory server as a real process against a seeded inventory database and checks its
 * XML-over-HTTP routes end to end. WithServer reseeds the tables, starts the executable in its own
 * folder and waits for the start line in its log. It runs the test body and always stops the
 * process, then checks for the stop line. Post sends one XML request body and parses the XML
 * answer. Refused turns an HTTP error status into a value so that rejected requests can be
 * asserted on.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using Xunit;
using static Syletro.Tests.Harness;

namespace Syletro.Tests
{
    public class InventoryServerTests
    {
        const string Exe = "Syletro Inventory Server.exe";

        // Runs the Inventory Server from a folder of its own over a known inventory, then stops it.
        static void WithServer(Action<string> test)
        {
            // Each run first clears and refills the department, item and employee tables, so the
            // counts, order and values the tests assert are the same whatever ran before.
            Inventory("DELETE FROM rItem; DELETE FROM rList; DELETE FROM tEmployee;" +
                "INSERT INTO rList VALUES (1, 'Produce'), (2, 'Dairy');" +
                "INSERT INTO rItem VALUES (10, '0001', 'Apple', 1.25, 1, 40), (11, '0002', 'Milk', 3.5, 2, 12), (12, '0003', 'Pear', 2, 1, 7);" +
                "INSERT INTO tEmployee VALUES (5, 'Ada', 'Byron', 'secret'), (6, 'Alan', 'Turing', 'enigma');");
            string folder = ServiceFolder(Exe);
            var service = StartService(folder, Exe);
            try
            {
                // WaitForLog returns the log text once the start marker shows up, so the test body
                // never posts before the server has logged its start.
                Assert.Contains("[START]", WaitForLog(folder, "[START]"));
                test(folder);
            }
            finally
            {
                // Stopping in finally ends the process even when an assertion in the test body
                // fails; the stop marker is only checked once it has stopped.
                StopService(service);
            }
            Assert.Contains("[STOP]", Log(folder));
        }

        static XmlDocument Post(string route, string body)
        {
            // A refused connection means the server is not listening yet, so it is retried every
            // 200 ms for about 10 s; the 51st failure, and any other failure, is thrown to the
            // caller.
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    var request = (HttpWebRequest)WebRequest.Create("http://localhost:11263/" + route);
                    request.Method = "POST";
                    request.ContentType = "application/xml";
                    // The 10 s timeout bounds each single request, so a server that accepts a
                    // connection but never answers fails the test instead of hanging it.
                    request.Timeout = 10000;
                    var data = Encoding.UTF8.GetBytes(body);
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(data, 0, data.Length);
                    }
                    var answer = new XmlDocument();
                    // GetResponse throws a WebException carrying the response for a non-success
                    // status; the retry filter never matches that, so it reaches Refused.
                    using (var response = request.GetResponse())
                    {
                        answer.Load(response.GetResponseStream());
                    }
                    return answer;
                }
                catch (WebException e) when (e.Status == WebExceptionStatus.ConnectFailure && attempt < 50)
                {
                    Thread.Sleep(200);
                }
            }
        }

        [Fact]
        public void GetAllInventoryListsItemsWithTheirDepartments()
        {
            WithServer(folder =>
            {
                // The item nodes come back in item-number order (10, 11, 12), so index 0 is the
                // Produce apple and index 1 is the Dairy item with UPC 0002.
                var items = Post("getAllInventory", "<SyletroInventoryAPIRequest/>").SelectNodes("/SyletroInventoryAPIResponse/Items/Item");
                Assert.Equal(3, items.Count);
                Assert.Equal("Apple", items[0]["Description"].InnerText);
                Assert.Equal("Produce", items[0]["Department"].InnerText);
                Assert.Equal("Dairy", items[1]["Department"].InnerText);
                Assert.Equal("0002", items[1]["UPC"].InnerText);
            });
        }

        [Fact]
        public void RequestsAtTheSameTimeAreAllAnsweredAndLogged()
        {
            WithServer(folder =>
            {
                // LongRunning gives each of the ten posts its own thread, so they overlap at the
                // server instead of queueing on the thread pool.
                var answers = Enumerable.Range(0, 10).Select(i => Task.Factory.StartNew(() => Post("getAllInventory", "<SyletroInventoryAPIRequest/>"), TaskCreationOptions.LongRunning)).ToList();
                Assert.All(answers, answer => Assert.Equal(3, answer.Result.SelectNodes("//Item").Count));
                // Multiline lets ^ match at the start of every log line, so exactly one request
                // line per post is counted and no more.
                Assert.Equal(10, Regex.Matches(Log(folder), @"^\[REQUEST\] - Get All Inventory", RegexOptions.Multiline).Count);
            });
        }

        static HttpStatusCode Refused(string route, string body)
        {
            // Assert.Throws also fails the test if the post succeeds; the response on the
            // exception holds the status the server sent.
            var e = Assert.Throws<WebException>(() => Post(route, body));
            return ((HttpWebResponse)e.Response).StatusCode;
        }

        [Fact]
        public void RequestsItCannotAnswerAreClosedWithAnErrorStatus()
        {
            WithServer(folder =>
            {
                // An unknown route is answered with 404, while a known route with an empty body,
                // which cannot be parsed as XML, gets 500.
                Assert.Equal(HttpStatusCode.NotFound, Refused("itemCreate", "<SyletroInventoryAPIRequest/>"));
                Assert.Equal(HttpStatusCode.InternalServerError, Refused("getAllInventory", ""));
            });
        }

        [Fact]
        public void GetAllEmployeeListsEmployeesWithoutPasswords()
        {
            WithServer(folder =>
            {
                var answer = Post("getAllEmployee", "<SyletroInventoryAPIRequest/>");
                var employees = answer.SelectNodes("/SyletroInventoryAPIResponse/Employees/Employee");
                Assert.Equal(2, employees.Count);
                Assert.Equal("5", employees[0]["EmployeeIDN"].InnerText);
                Assert.Equal("Turing", employees[1]["LastName"].InnerText);
                // The whole answer is searched for employee 5's stored password, so it must be
                // missing from every element and not just from the checked fields.
                Assert.DoesNotContain("secret", answer.OuterXml);
            });
        }

        [Fact]
        public void LogInAnswersTheEmployeeOnlyForTheRightPassword()
        {
            WithServer(folder =>
            {
                var employee = Post("logIn", "<SyletroInventoryAPIRequest><EmployeeIDN>5</EmployeeIDN><EmployeePass>secret</EmployeePass></SyletroInventoryAPIRequest>").SelectSingleNode("//Employee");
                Assert.Equal("Ada", employee["FirstName"].InnerText);
                Assert.DoesNotContain("LOGIN FAILED", Log(folder));

                // Employee 5 with the other employee's password still gets a normal response root,
                // but with no Employee element, and a login failure line in the log.
                var answer = Post("logIn", "<SyletroInventoryAPIRequest><EmployeeIDN>5</EmployeeIDN><EmployeePass>enigma</EmployeePass></SyletroInventoryAPIRequest>");
                Assert.Equal("SyletroInventoryAPIResponse", answer.DocumentElement.Name);
                Assert.Null(answer.SelectSingleNode("//Employee"));
                Assert.Contains("LOGIN FAILED", Log(folder));
            });
        }

        [Theory]
        [InlineData("priceChange", "Price")]
        [InlineData("inventoryChange", "OnHand")]
        public void ChangesSetTheNamedItemsOnly(string route, string column)
        {
            WithServer(folder =>
            {
                var before = Inventory("SELECT " + column + " FROM rItem WHERE ItemIDN = 12;").Rows[0][0];
                // Items 10 and 11 get 1.75 and 99 under the column named by the route, while item
                // 12 is left out of the request.
                Post(route, "<SyletroInventoryAPIRequest><EmployeeIDN>5</EmployeeIDN><Items><Item><ItemIDN>10</ItemIDN><" + column + ">1.75</" + column + "></Item><Item><ItemIDN>11</ItemIDN><" + column + ">99</" + column + "></Item></Items></SyletroInventoryAPIRequest>");
                var rows = Inventory("SELECT " + column + " FROM rItem ORDER BY ItemIDN;").Rows;
                Assert.Equal(1.75m, Convert.ToDecimal(rows[0][0]));
                Assert.Equal(99m, Convert.ToDecimal(rows[1][0]));
                // Item 12's value read before the post must be unchanged after it, which shows the
                // change touched only the items it named.
                Assert.Equal(Convert.ToDecimal(before), Convert.ToDecimal(rows[2][0]));
            });
        }
    }
}
