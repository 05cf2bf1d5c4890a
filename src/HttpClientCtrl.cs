/*
 * Builds HTTP requests from an HttpReqMessage, sends them and turns each response, or the error
 * that stopped it, into text. SendAll runs the repeat loop: before each send it calls
 * SetVariableValues with the loop count, then Send builds the URL through GetRequestURL, fills
 * variables into the body, attaches the body and any Basic auth header, and formats the reply. An
 * exception from a send becomes the result text, so the loop goes on to the next send. One static
 * HttpClient serves every request.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
#nullable enable

namespace HttpPoster
{
    // HTTP送信制御
    public class HttpClientCtrl
    {
        // HTTPメソッド
        public enum METHOD
        {
            /// <summary>
            /// The form casts its method combo box index to this enum, and Send uses the member
            /// name as the HTTP method, so both the order and the spelling matter.
            /// </summary>
            POST = 0,
            GET = 1,
            PUT = 2,
            DELETE = 3,
        };

        /// <summary>
        /// Shared by every send and never disposed, so connections can be reused across repeats.
        /// </summary>
        private static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// Sends msg RepeatCount times, IntervalTime ms apart, after InitVariables has passed.
        /// Each request and each response, or the error text in its place, goes to the log; each
        /// response or error also goes to output.
        /// </summary>
        public static async Task SendAll(HttpReqMessage msg, Action<string> output)
        {
            // A RepeatCount of zero or less sends nothing. With RepeatCount 3 and IntervalTime
            // 500, the sends start at about 0, 500 and 1000 ms plus each send's own time, because
            // the wait comes only between sends.
            for (int count = 0; count < msg.RepeatCount; count++)
            {
                if (count > 0)
                {
                    await Task.Delay(msg.IntervalTime);
                }
                // The count is passed in so that each send gets its own variable values before the
                // URL and body are built.
                msg.SetVariableValues(count);
                string result;
                try
                {
                    result = await Send(msg);
                }
                catch (Exception ex)
                {
                    // A bad URL or a refused connection: the messages down to the root cause.
                    StringBuilder sb = new StringBuilder();
                    // Each exception in the chain adds one line, from the outermost exception
                    // inward.
                    for (Exception? e = ex; e != null; e = e.InnerException)
                    {
                        sb.Append(e.Message).Append("\r\n");
                    }
                    result = sb.ToString();
                }
                // The log gets one blank line after each result.
                AppLog.Message(result + "\r\n");
                output(result);
            }
        }

        // クエリを付けたURL
        public static string GetRequestURL(HttpReqMessage msg)
        {
            string url = msg.ReplaceVariables(msg.HttpURL);
            StringBuilder sb = new StringBuilder(url);
            char sep = url.Contains("?") ? '&' : '?';
            foreach (HttpReqQuery query in msg.Querys)
            {
                // Rows with an empty key are dropped. A null value gives "k=". Values get variable
                // replacement and keys do not.
                if (string.IsNullOrEmpty(query.Key))
                {
                    continue;
                }
                sb.Append(sep).Append(Uri.EscapeDataString(query.Key)).Append('=');
                sb.Append(Uri.EscapeDataString(msg.ReplaceVariables(query.Value ?? "")));
                sep = '&';
            }
            return sb.ToString();
        }

        /// <summary>
        /// Sends one request with the variables' current values and returns the status line, the
        /// headers, a blank line and the body.
        /// </summary>
        public static async Task<string> Send(HttpReqMessage msg)
        {
            string url = GetRequestURL(msg);
            string body = msg.ReplaceVariables(msg.BodyMessage);
            AppLog.Message(msg.HttpMethod + " " + url + "\r\n" + body + "\r\n");

            using (HttpRequestMessage req = new HttpRequestMessage(new HttpMethod(msg.HttpMethod.ToString()), url))
            {
                // ボディはPOSTとPUTのみ
                if (msg.HttpMethod == METHOD.POST || msg.HttpMethod == METHOD.PUT)
                {
                    // With FILE, the body text after variable replacement is a file path. The
                    // file's bytes go as one multipart part named "file", under the file's own
                    // name. A missing file throws here, and SendAll turns that into text.
                    if (msg.BodyType == HttpReqMessage.CONTENTTYPE.FILE)
                    {
                        MultipartFormDataContent content = new MultipartFormDataContent();
                        content.Add(new ByteArrayContent(File.ReadAllBytes(body)), "file", Path.GetFileName(body));
                        req.Content = content;
                    }
                    else
                    {
                        // ContentTypeNames is indexed by the BodyType value, so its order must
                        // match CONTENTTYPE.
                        req.Content = new StringContent(body, Encoding.UTF8, HttpReqMessage.ContentTypeNames[(int)msg.BodyType]);
                    }
                }
                // The header value is the Base64 of the UTF-8 text "user:password". For example,
                // user "a" with password "b" gives "Basic YTpi".
                if (msg.Auth.UsedAuth && msg.Auth.AuthType == HttpAuth.AUTHTYPE.BASIC)
                {
                    string pair = msg.Auth.UserName + ":" + msg.Auth.Password;
                    req.Headers.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(pair)));
                }

                using (HttpResponseMessage resp = await client.SendAsync(req).ConfigureAwait(false))
                {
                    StringBuilder sb = new StringBuilder();
                    // Gives a line such as "HTTP/1.1 200 OK".
                    sb.Append("HTTP/").Append(resp.Version).Append(' ').Append((int)resp.StatusCode).Append(' ').Append(resp.ReasonPhrase).Append("\r\n");
                    // Response headers come before content headers. A header with several values
                    // is joined with ", ".
                    foreach (var header in resp.Headers.Concat(resp.Content.Headers))
                    {
                        sb.Append(header.Key).Append(": ").Append(string.Join(", ", header.Value)).Append("\r\n");
                    }
                    sb.Append("\r\n");
                    sb.Append(await resp.Content.ReadAsStringAsync().ConfigureAwait(false));
                    return sb.ToString();
                }
            }
        }
    }
}
