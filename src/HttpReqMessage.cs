/*
 * Holds one HTTP request's settings (URL, method, body with its content type, queries, variables,
 * send interval, repeat count and auth) and fills variable placeholders for each send.
 * InitVariables runs once before sending, then SetVariableValues(count) once per send, then
 * ReplaceVariables on each text to send. The variables' Value, StringIndex and StringList carry
 * state from one call to the next.
 */
using System;
using System.Collections.Generic;
using System.IO;
#nullable enable

namespace HttpPoster
{
    // HTTPリクエスト情報
    public class HttpReqMessage
    {
        // ボディのコンテンツタイプ
        public enum CONTENTTYPE
        {
            /// <summary>
            /// Each number matches the position of its MIME name in ContentTypeNames, so both lists
            /// must keep the same order.
            /// </summary>
            TEXT = 0,	// text/plain
            JSON = 1,	// application/json
            FORM = 2,	// application/x-www-form-urlencoded
            FILE = 3,	// multipart/form-data (ファイル添付)
        };

        // CONTENTTYPE順のMIMEタイプ
        public static readonly string[] ContentTypeNames =
        {
            "text/plain",
            "application/json",
            "application/x-www-form-urlencoded",
            "multipart/form-data",
        };

        public string Title { get; set; } = string.Empty;
        public string HttpURL { get; set; } = string.Empty;
        public string BodyMessage { get; set; } = string.Empty;
        public HttpClientCtrl.METHOD HttpMethod { get; set; } = HttpClientCtrl.METHOD.POST;
        public CONTENTTYPE BodyType { get; set; } = CONTENTTYPE.TEXT;
        // クエリ
        public List<HttpReqQuery> Querys = new List<HttpReqQuery>();
        // 変数
        public List<HttpReqVariable> Variables = new List<HttpReqVariable>();
        // 送信間隔時間(ms)
        public int IntervalTime { get; set; } = 0;
        // リクエスト繰り返し回数
        public int RepeatCount { get; set; } = 1;
        // 認証情報
        public HttpAuth Auth = new HttpAuth();

        // コピー
        public void Copy(HttpReqMessage src)
        {
            // Queries, variables and auth are copied into new objects, so the copy shares nothing
            // that can change under the source.
            Title = src.Title;
            HttpURL = src.HttpURL;
            BodyMessage = src.BodyMessage;
            HttpMethod = src.HttpMethod;
            BodyType = src.BodyType;
            // The old queries are cleared first, so none of this object's previous entries stay
            // beside the source's.
            Querys.Clear();
            foreach (HttpReqQuery query in src.Querys)
            {
                Querys.Add(new HttpReqQuery { Key = query.Key, Value = query.Value });
            }
            CopyVariables(src.Variables, Variables);
            IntervalTime = src.IntervalTime;
            RepeatCount = src.RepeatCount;
            Auth.Copy(src.Auth);
        }

        // 変数リストのコピー (dstの内容は置き換える)
        public static void CopyVariables(List<HttpReqVariable> src, List<HttpReqVariable> dst)
        {
            dst.Clear();
            foreach (HttpReqVariable variable in src)
            {
                // A new object for each entry keeps dst's entries separate from src's objects.
                HttpReqVariable data = new HttpReqVariable();
                data.Copy(variable);
                dst.Add(data);
            }
        }

        /// <summary>
        /// Prepares the variables before the first send: the counters restart and each STRING
        /// variable's file is read into its StringList.
        /// </summary>
        /// <param name="errorName">the first variable whose number is not an integer or whose
        /// file cannot be read</param>
        /// <returns>false when such a variable exists</returns>
        public bool InitVariables(out string errorName)
        {
            foreach (HttpReqVariable variable in Variables)
            {
                // Set before the checks, so on a false return it names the variable that failed.
                errorName = variable.Name;
                // Resetting Value, the index and the list lets a rerun start at the first line
                // without adding a file's lines twice.
                variable.Value = "";
                variable.StringIndex = 0;
                variable.StringList.Clear();
                if (variable.Type == HttpReqVariable.DATATYPE.NUMBER)
                {
                    // An empty InitVal or Increment passes as 0, but text such as "1.5" or "abc"
                    // fails.
                    if (!TryParseNumber(variable.InitVal, out _) || !TryParseNumber(variable.Increment, out _))
                    {
                        return false;
                    }
                }
                else if (variable.Type == HttpReqVariable.DATATYPE.STRING && variable.FileName.Length > 0)
                {
                    try
                    {
                        // Any exception from the read, such as a missing file, makes the whole
                        // method return false.
                        variable.StringList.AddRange(File.ReadAllLines(variable.FileName));
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
            }
            // Also reached when there are no variables.
            errorName = "";
            return true;
        }

        /// <summary>
        /// Sets each variable's Value for send number count (0 for the first send).
        /// </summary>
        public void SetVariableValues(int count)
        {
            foreach (HttpReqVariable variable in Variables)
            {
                switch (variable.Type)
                {
                    case HttpReqVariable.DATATYPE.NUMBER:
                        // The parse results are ignored because InitVariables already checked
                        // them, and a failed parse gives 0. For example, InitVal "100", Increment
                        // "5" and count 3 give 115, and Format "D5" turns that into "00115".
                        TryParseNumber(variable.InitVal, out long init);
                        TryParseNumber(variable.Increment, out long inc);
                        long val = init + inc * count;
                        variable.Value = (variable.Format.Length > 0) ? val.ToString(variable.Format) : val.ToString();
                        break;
                    case HttpReqVariable.DATATYPE.STRING:
                        // The file's lines in turn, back to the first after the last.
                        if (variable.StringList.Count > 0)
                        {
                            variable.Value = variable.StringList[variable.StringIndex];
                            variable.StringIndex = (variable.StringIndex + 1) % variable.StringList.Count;
                        }
                        else
                        {
                            // No file or an empty file makes InitVal the fixed value.
                            variable.Value = variable.InitVal;
                        }
                        break;
                    case HttpReqVariable.DATATYPE.DATETIME:
                        // An empty Format gives the general date and time pattern "G".
                        variable.Value = DateTime.Now.ToString(variable.Format);
                        break;
                }
            }
        }

        // {変数名}を変数の値に置き換える
        public string ReplaceVariables(string text)
        {
            foreach (HttpReqVariable variable in Variables)
            {
                // Replacement is case-sensitive and runs in list order. If an earlier variable's
                // value contains "{name}" for a later variable, that placeholder is replaced too.
                text = text.Replace("{" + variable.Name + "}", variable.Value);
            }
            return text;
        }

        // 数値変数の値 (空は0)
        private static bool TryParseNumber(string text, out long val)
        {
            val = 0;
            // Empty text returns true with 0. Otherwise TryParse sets val to 0 when it fails, so
            // val is 0 whenever the method returns false.
            return text.Length == 0 || long.TryParse(text, out val);
        }
    }
}
