/*
 * Sends requests to a local TestServer, either through the main form or directly through
 * HttpClientCtrl.SendAll, and checks what the server received and what the sender reports.
 * Variables in the URL, query and body are replaced on each repeat. A request that fails or cannot
 * start yields error text or a refusal message instead of a send. InitVariables must succeed
 * before SendAll, which the SendAll helper asserts.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace HttpPoster.Tests
{
    public class SendTests : TestBase
    {
        /// <summary>
        /// Pumps window messages while polling, so handlers that finish an asynchronous send on the
        /// UI thread can run. It gives up after ten seconds and leaves the caller's assertions to
        /// report the failure.
        /// </summary>
        private static void WaitFor(Func<bool> done)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        [Fact]
        public void MainWindowSendsWhatWasTypedAndRestoresItFromTheHistory()
        {
            using (var server = new TestServer())
            {
                using (var form = new HttpPoster())
                {
                    form.Show();
                    Field<ComboBox>(form, "selMethod").SelectedIndex = (int)HttpClientCtrl.METHOD.PUT;
                    Field<ComboBox>(form, "selURL").Text = server.Url + "path?a=1";
                    // The query row is added to a URL that already has ?a=1, so it is appended
                    // with & and its space is percent-encoded, as checked below.
                    Field<DataGridView>(form, "gridQuery").Rows.Add("q", "x y");
                    Field<ComboBox>(form, "selContentType").SelectedIndex = (int)HttpReqMessage.CONTENTTYPE.JSON;
                    Field<TextBox>(form, "editBody").Text = "{\"b\":2}";
                    var response = Field<TextBox>(form, "editResponse");
                    Call(form, "sendButton_Click");
                    // Sending finishes asynchronously, so the test waits until the response is
                    // shown and the URL has been added to the history list.
                    WaitFor(() => response.Text.Length > 0 && Field<ComboBox>(form, "selURL").Items.Count > 0);
                    Assert.StartsWith("HTTP/1.1 200 OK\r\n", response.Text);
                    Assert.Contains("\r\n\r\nok", response.Text);
                }
                var received = Assert.Single(server.Requests);
                Assert.Equal(("PUT", "/path?a=1&q=x%20y", "{\"b\":2}"), (received.Method, received.Url, received.Body));
                Assert.StartsWith("application/json", received.ContentType);
            }

            // A new form loads the saved history, which holds the one request just sent.
            using (var form = new HttpPoster())
            {
                form.Show();
                var url = Field<ComboBox>(form, "selURL");
                Assert.Single(url.Items);
                url.SelectedIndex = 0;
                // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so the
                // handler is called by hand; it copies the history entry back into the editors.
                Call(form, "selURL_SelectionChangeCommitted");
                Assert.Equal("{\"b\":2}", Field<TextBox>(form, "editBody").Text);
                Assert.Equal("PUT", Field<ComboBox>(form, "selMethod").Text);
                Assert.Equal("x y", Field<DataGridView>(form, "gridQuery").Rows[0].Cells[1].Value);
            }
        }

        /// <summary>
        /// Collects each text that SendAll reports through the output callback, so the count equals
        /// the number of sends when every send succeeds.
        /// </summary>
        private static async Task<List<string>> SendAll(HttpReqMessage msg)
        {
            var output = new List<string>();
            Assert.True(msg.InitVariables(out _));
            await HttpClientCtrl.SendAll(msg, output.Add);
            return output;
        }

        [Fact]
        public async Task BasicAuthenticationHeaderIsSentAndTheExchangeLogged()
        {
            using (var server = new TestServer())
            {
                AppLog.Open(true, Dir + "/");
                var msg = new HttpReqMessage { HttpURL = server.Url, HttpMethod = HttpClientCtrl.METHOD.GET };
                msg.Auth.UsedAuth = true;
                msg.Auth.UserName = "user";
                msg.Auth.Password = "pass";
                await SendAll(msg);
                // The server must receive a Basic Authorization header; the expected value is the
                // fixed encoding for this user name and password.
                Assert.Equal("Basic dXNlcjpwYXNz", Assert.Single(server.Requests).Authorization);
                AppLog.Close();
                // The log must hold the request line after a ']' prefix, and the response body
                // "ok" after the blank line that ends the headers.
                string log = File.ReadAllText(Directory.GetFiles(Dir, "HTTP_POSTER_*.log")[0]);
                Assert.Contains("] GET " + server.Url + "\r\n", log);
                Assert.Contains("\r\n\r\nok\r\n", log);
            }
        }

        [Fact]
        public async Task VariablesChangeOnEverySend()
        {
            File.WriteAllLines("names.txt", new[] { "a", "b" });
            using (var server = new TestServer())
            {
                // Worked example: n starts at 1 and grows by 1, and s takes the lines of names.txt
                // in order, starting over at the end. The three sends therefore carry 1/a, 2/b and
                // 3/a.
                var msg = new HttpReqMessage { HttpURL = server.Url + "{n}", BodyMessage = "{n}-{s}", RepeatCount = 3, IntervalTime = 10 };
                msg.Querys.Add(new HttpReqQuery { Key = "s", Value = "{s}" });
                msg.Variables.Add(new HttpReqVariable { Name = "n", InitVal = "1", Increment = "1" });
                msg.Variables.Add(new HttpReqVariable { Name = "s", Type = HttpReqVariable.DATATYPE.STRING, FileName = "names.txt" });
                Assert.Equal(3, (await SendAll(msg)).Count);
                Assert.Equal(new[] { "1-a", "2-b", "3-a" }, server.Requests.ConvertAll(r => r.Body));
                Assert.Equal(new[] { "/1?s=a", "/2?s=b", "/3?s=a" }, server.Requests.ConvertAll(r => r.Url));
            }
        }

        [Fact]
        public void NumberFormatAndDateTimeVariables()
        {
            var msg = new HttpReqMessage();
            // An empty increment leaves n at 7, and D4 pads it to four digits, so {n} becomes
            // 0007; {d} becomes the current date formatted as the year.
            msg.Variables.Add(new HttpReqVariable { Name = "n", InitVal = "7", Increment = "", Format = "D4" });
            msg.Variables.Add(new HttpReqVariable { Name = "d", Type = HttpReqVariable.DATATYPE.DATETIME, Format = "yyyy" });
            Assert.True(msg.InitVariables(out _));
            msg.SetVariableValues(2);
            Assert.Equal("0007/" + DateTime.Now.Year, msg.ReplaceVariables("{n}/{d}"));
        }

        [Fact]
        public async Task FileIsSentAsMultipart()
        {
            File.WriteAllText("data.bin", "file-content");
            using (var server = new TestServer())
            {
                // With the FILE body type the body holds a path, and the file is sent as a
                // multipart part named file that carries the file's own name.
                var msg = new HttpReqMessage { HttpURL = server.Url, BodyType = HttpReqMessage.CONTENTTYPE.FILE,
                    BodyMessage = Path.Combine(Dir, "data.bin") };
                await SendAll(msg);
                var received = Assert.Single(server.Requests);
                Assert.StartsWith("multipart/form-data", received.ContentType);
                Assert.Contains("name=file; filename=data.bin", received.Body);
                Assert.Contains("\r\n\r\nfile-content\r\n", received.Body);
            }
        }

        [Fact]
        public async Task RefusedConnectionAndBadUrlGiveErrorText()
        {
            // Nothing listens on the port that FreePort released, so the connection is refused.
            // This failure and the malformed URL must each still report exactly one non-empty
            // text.
            var output = await SendAll(new HttpReqMessage { HttpURL = "http://127.0.0.1:" + TestServer.FreePort() + "/" });
            Assert.NotEmpty(Assert.Single(output));
            output = await SendAll(new HttpReqMessage { HttpURL = "not a url" });
            Assert.NotEmpty(Assert.Single(output));
        }

        [Fact]
        public void DuplicateNameAndBadNumberAreRefused()
        {
            using (var form = new HttpPoster())
            {
                form.Show();
                var variables = Field<List<HttpReqVariable>>(form, "editVariables");
                Call(form, "SetVariable", new HttpReqVariable { Name = "n", InitVal = "x" }, -1);
                // Adding a second variable named n is refused with a message, and the list keeps
                // its single entry.
                string text = CloseDialogs(() => Call(form, "SetVariable", new HttpReqVariable { Name = "n" }, -1));
                Assert.Equal(string.Format(Properties.Resources.IDS_MSG_ERR01, "n") + "\n", text);
                Assert.Single(variables);

                Field<ComboBox>(form, "selURL").Text = "http://127.0.0.1:" + TestServer.FreePort() + "/";
                // The send is refused because the initial value x of n cannot be used, so nothing
                // reaches the response box.
                text = CloseDialogs(() => Call(form, "sendButton_Click"));
                Assert.Equal(string.Format(Properties.Resources.IDS_MSG_ERR02, "n") + "\n", text);
                Assert.Equal("", Field<TextBox>(form, "editResponse").Text);

                var file = new HttpReqMessage();
                file.Variables.Add(new HttpReqVariable { Name = "s", Type = HttpReqVariable.DATATYPE.STRING, FileName = "missing.txt" });
                // A missing list file makes InitVariables fail and report the variable's name
                // through the out parameter.
                Assert.False(file.InitVariables(out string name));
                Assert.Equal("s", name);
            }
        }
    }
}
