/*
 * Holds a list of HTTP request definitions and moves it to and from an XML file. LoadFile reads
 * FileName and rebuilds HttpReqests from each root/http_req element: title, URL, method, body,
 * queries, variables, interval, repeat count and authentication. SaveFile writes the same list
 * back under the same element names, so the two methods must change together. HttpReqQuery,
 * HttpReqVariable and HttpAuth are the small records inside each request, and the Copy methods
 * copy their settings field by field. FileName must be set before either call, and both methods
 * log failures through AppLog instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.Http;
using System.Xml;
#nullable enable

namespace HttpPoster
{
    // リクエストのクエリ情報
    public class HttpReqQuery
    {
        /// <summary>
        /// Key and Value have no initializer, so a new query holds null until set; LoadFile always
        /// sets both, using "" when the element is missing.
        /// </summary>
        public string Key { get; set; }
        public string Value { get; set; }
    }

    // 変数
    public class HttpReqVariable
    {
        // データ型
        public enum DATATYPE
        {
            /// <summary>
            /// These numbers are what SaveFile writes into a variable's type element and what
            /// LoadFile casts back, so reordering them changes the meaning of files already saved.
            /// </summary>
            NUMBER = 0,		// 数値
            STRING = 1,		// 文字列
            DATETIME = 2,	// 日時
            NONE = 3,		// なし
        };

        public string Name { get; set; } = string.Empty;
        public DATATYPE Type { get; set; } = DATATYPE.NUMBER;
        public string InitVal { get; set; } = string.Empty;
        public string Increment { get; set; } = string.Empty;
        public string Format { get; set; } = string.Empty;
        public string FileName { get; set; } = string.Empty;
        /// <summary>
        /// Value, StringIndex and StringList are never written by SaveFile or read by LoadFile.
        /// </summary>
        public string Value { get; set; } = string.Empty;
        public int StringIndex { get; set; } = 0;
        public List<string> StringList = new List<string>();

        // 初期化
        public HttpReqVariable()
        {
            Name = "";
            Type = DATATYPE.NUMBER;
            InitVal = "";
            Increment = "";
            Format = "";
            FileName = "";
            Value = "";
            StringIndex = 0;
        }

        // コピー
        public void Copy(HttpReqVariable src)
        {
            // Only the six saved settings are copied; this object's own Value, StringIndex and
            // StringList are left as they were.
            Name = src.Name;
            Type = src.Type;
            InitVal = src.InitVal;
            Increment = src.Increment;
            Format = src.Format;
            FileName = src.FileName;
        }

        // データ型文字列
        public static string GetDataTypeString(DATATYPE val)
        {
            // NONE and any value outside the enum both give "", so only NUMBER, STRING and
            // DATETIME have a name.
            switch (val)
            {
                case DATATYPE.NUMBER:
                    return "Number";
                case DATATYPE.STRING:
                    return "String";
                case DATATYPE.DATETIME:
                    return "DateTime";
                case DATATYPE.NONE:
                    return "";
            }
            return "";
        }

        // データ型値
        public static DATATYPE GetDataTypeValue(string str)
        {
            // Matching ignores case, so "number" gives NUMBER; "None", "" and any unknown text all
            // end as NONE, which lets GetDataTypeString(NONE) map back to NONE.
            if (string.Compare(str, "Number", true) == 0)
                return DATATYPE.NUMBER;
            if (string.Compare(str, "String", true) == 0)
                return DATATYPE.STRING;
            if (string.Compare(str, "DateTime", true) == 0)
                return DATATYPE.DATETIME;
            if (string.Compare(str, "None", true) == 0)
                return DATATYPE.NONE;

            return DATATYPE.NONE;
        }
    }

    // 認証情報
    public class HttpAuth
    {
        // 認証種類
        public enum AUTHTYPE
        {
            BASIC = 0,
            NONE = 1,
        };

        public bool UsedAuth { get; set; } = false;
        public AUTHTYPE AuthType { get; set; } = AUTHTYPE.BASIC;
        public string UserName { get; set; } = string.Empty;
        public string Password { get; set; } = string.Empty;

        public HttpAuth()
        {
            // Reuses Clear so that construction and a reset give the same state: auth off, BASIC,
            // empty user name and password.
            Clear();
        }

        public void Clear()
        {
            UsedAuth = false;
            AuthType = AUTHTYPE.BASIC;
            UserName = "";
            Password = "";
        }

        public void Copy(HttpAuth src)
        {
            UsedAuth = src.UsedAuth;
            AuthType = src.AuthType;
            UserName = src.UserName;
            Password = src.Password;
        }
    }

    // リクエストファイル
    public class HttpRequestFile
    {
        /// <summary>
        /// Path used by both LoadFile and SaveFile; the caller sets it before calling either.
        /// </summary>
        public string FileName { get; set; } = string.Empty;
        // HTTPリクエスト情報
        public List<HttpReqMessage> HttpReqests = new List<HttpReqMessage>();

        // 初期化
        public HttpRequestFile()
        {
            FileName = "";
        }

        // コピー
        public void Copy(HttpRequestFile src)
        {
            // The list is replaced, not appended to, and each source request is copied into a new
            // HttpReqMessage, so the two lists never share a message object.
            FileName = src.FileName;
            HttpReqests.Clear();
            foreach (HttpReqMessage req in src.HttpReqests)
            {
                HttpReqMessage data = new HttpReqMessage();
                data.Copy(req);
                HttpReqests.Add(data);
            }
        }

        // ファイル読み込み
        public void LoadFile()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(FileName);
                // Clearing only after doc.Load succeeds means a missing or malformed file throws
                // first and leaves the current list untouched.
                HttpReqests.Clear();
                // Each root/http_req element becomes one request in document order; a file with
                // none leaves the list empty.
                XmlNodeList? nodeList = doc.SelectNodes("root/http_req");
                if (nodeList != null)
                {
                    foreach (XmlNode node in nodeList)
                    {
                        HttpReqMessage data = new HttpReqMessage();
                        data.Title = XmlHelper.LoadText(node, "title", "");
                        data.HttpURL = XmlHelper.LoadText(node, "url", "");
                        // The method text is compared ignoring case; any other text, including a
                        // missing element, leaves HttpMethod as a new HttpReqMessage sets it.
                        string method = XmlHelper.LoadText(node, "method", "");
                        if (string.Compare("POST", method, true) == 0)
                        {
                            data.HttpMethod = HttpClientCtrl.METHOD.POST;
                        }
                        else if (string.Compare("GET", method, true) == 0)
                        {
                            data.HttpMethod = HttpClientCtrl.METHOD.GET;
                        }
                        else if (string.Compare("PUT", method, true) == 0)
                        {
                            data.HttpMethod = HttpClientCtrl.METHOD.PUT;
                        }
                        else if (string.Compare("DELETE", method, true) == 0)
                        {
                            data.HttpMethod = HttpClientCtrl.METHOD.DELETE;
                        }
                        // リクエストボディ情報
                        data.BodyMessage = XmlHelper.LoadText(node, "content_message", "");
                        // Only 0 to 3 is cast to CONTENTTYPE. A missing or unparsable element
                        // reads as 0, while an out-of-range number such as 7 leaves BodyType as
                        // the new message sets it.
                        int type = XmlHelper.LoadInt(node, "content_type", 0);
                        if (0 <= type && type < 4)
                        {
                            data.BodyType = (HttpReqMessage.CONTENTTYPE)type;
                        }
                        // クエリ
                        XmlNodeList? querys = node.SelectNodes("querys/query");
                        if (querys != null)
                        {
                            foreach (XmlNode query in querys)
                            {
                                HttpReqQuery reqQuery = new HttpReqQuery();
                                reqQuery.Key = XmlHelper.LoadText(query, "key", "");
                                reqQuery.Value = XmlHelper.LoadText(query, "value", "");
                                data.Querys.Add(reqQuery);
                            }
                        }
                        // 変数
                        XmlNodeList? variables = node.SelectNodes("variables/variable");
                        if (variables != null)
                        {
                            foreach (XmlNode variable in variables)
                            {
                                HttpReqVariable par = new HttpReqVariable();
                                par.Name = XmlHelper.LoadText(variable, "name", "");
                                par.InitVal = XmlHelper.LoadText(variable, "initial", "");
                                par.Increment = XmlHelper.LoadText(variable, "increment", "");
                                par.Format = XmlHelper.LoadText(variable, "format", "");
                                par.FileName = XmlHelper.LoadText(variable, "file_name", "");
                                // The bound is NONE (3), so only 0 to 2 is taken. A stored 3 or
                                // any other number leaves Type at the constructor's NUMBER, and a
                                // missing type reads as 0, which is also NUMBER.
                                int data_type = XmlHelper.LoadInt(variable, "type", 0);
                                if (0 <= data_type && data_type < (int)HttpReqVariable.DATATYPE.NONE)
                                {
                                    par.Type = (HttpReqVariable.DATATYPE)data_type;
                                }
                                data.Variables.Add(par);
                            }
                        }
                        // 送信間隔時間(ms)
                        data.IntervalTime = XmlHelper.LoadInt(node, "interval_time", 0);
                        // リクエスト繰り返し回数
                        data.RepeatCount = XmlHelper.LoadInt(node, "repeat_count", 1);
                        // 認証情報
                        data.Auth.UsedAuth = XmlHelper.LoadBool(node, "auth_use", false);
                        // The user name and password are read back as the plain text that SaveFile
                        // writes.
                        data.Auth.UserName = XmlHelper.LoadText(node, "auth_username", "");
                        data.Auth.Password = XmlHelper.LoadText(node, "auth_password", "");
                        int authType = XmlHelper.LoadInt(node, "auth_type", 0);
                        // The bound is NONE (1), so only 0 becomes BASIC; any other number leaves
                        // AuthType as the new message's Auth already holds it.
                        if (0 <= authType && authType < (int)HttpAuth.AUTHTYPE.NONE)
                        {
                            data.Auth.AuthType = (HttpAuth.AUTHTYPE)authType;
                        }
                        // A request is added only after all its fields are read. An exception
                        // partway through keeps the requests already read and drops the rest.
                        HttpReqests.Add(data);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the caller sees no failure beyond the
                // log.
                AppLog.Message(ex.ToString());
            }
        }

        // ファイル保存
        public void SaveFile()
        {
            try
            {
                // A fresh document is built on each call, so the file ends up holding exactly the
                // current list, in list order.
                XmlDocument xmlDoc = new XmlDocument();
                XmlElement root = xmlDoc.CreateElement("root");
                xmlDoc.AppendChild(root);

                foreach (HttpReqMessage req in HttpReqests)
                {
                    XmlElement top = xmlDoc.CreateElement("http_req");
                    root.AppendChild(top);

                    XmlHelper.SaveText(xmlDoc, top, "title", req.Title);
                    XmlHelper.SaveText(xmlDoc, top, "url", req.HttpURL);
                    string method;
                    // Any method outside the four named ones is written as "POST".
                    switch (req.HttpMethod)
                    {
                        case HttpClientCtrl.METHOD.POST:
                            method = "POST";
                            break;
                        case HttpClientCtrl.METHOD.GET:
                            method = "GET";
                            break;
                        case HttpClientCtrl.METHOD.PUT:
                            method = "PUT";
                            break;
                        case HttpClientCtrl.METHOD.DELETE:
                            method = "DELETE";
                            break;
                        default:
                            method = "POST";
                            break;
                    }
                    XmlHelper.SaveText(xmlDoc, top, "method", method);
                    // リクエストボディ情報
                    XmlHelper.SaveInt(xmlDoc, top, "content_type", (int)req.BodyType);
                    XmlHelper.SaveText(xmlDoc, top, "content_message", req.BodyMessage);

                    // クエリ
                    XmlElement querysNode = xmlDoc.CreateElement("querys");
                    top.AppendChild(querysNode);
                    foreach (HttpReqQuery query in req.Querys)
                    {
                        XmlNode new_node = xmlDoc.CreateNode(XmlNodeType.Element, "query", null);
                        querysNode.AppendChild(new_node);
                        XmlHelper.SaveText(xmlDoc, new_node, "key", query.Key);
                        XmlHelper.SaveText(xmlDoc, new_node, "value", query.Value);
                    }
                    // 変数
                    XmlElement variablesNode = xmlDoc.CreateElement("variables");
                    top.AppendChild(variablesNode);
                    foreach (HttpReqVariable variable in req.Variables)
                    {
                        XmlNode new_node = xmlDoc.CreateNode(XmlNodeType.Element, "variable", null);
                        variablesNode.AppendChild(new_node);
                        XmlHelper.SaveText(xmlDoc, new_node, "name", variable.Name);
                        XmlHelper.SaveInt(xmlDoc, new_node, "type", (int)variable.Type);
                        XmlHelper.SaveText(xmlDoc, new_node, "initial", variable.InitVal);
                        XmlHelper.SaveText(xmlDoc, new_node, "increment", variable.Increment);
                        XmlHelper.SaveText(xmlDoc, new_node, "format", variable.Format);
                        XmlHelper.SaveText(xmlDoc, new_node, "file_name", variable.FileName);
                    }
                    // 送信間隔時間(ms)
                    XmlHelper.SaveInt(xmlDoc, top, "interval_time", req.IntervalTime);
                    // リクエスト繰り返し回数
                    XmlHelper.SaveInt(xmlDoc, top, "repeat_count", req.RepeatCount);
                    // 認証情報
                    XmlHelper.SaveBool(xmlDoc, top, "auth_use", req.Auth.UsedAuth);
                    XmlHelper.SaveInt(xmlDoc, top, "auth_type", (int)req.Auth.AuthType);
                    XmlHelper.SaveText(xmlDoc, top, "auth_username", req.Auth.UserName);
                    XmlHelper.SaveText(xmlDoc, top, "auth_password", req.Auth.Password);
                }
                // Save runs only after the whole document is built, so an exception while building
                // it leaves the existing file unchanged.
                xmlDoc.Save(FileName);
            }
            catch (Exception ex)
            {
                AppLog.Message(ex.ToString());
            }
        }
    }
}
