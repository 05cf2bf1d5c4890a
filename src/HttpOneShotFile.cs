/*
 * Keeps a most-recent-first history of HTTP requests, each identified by its URL, and persists it
 * as XML. SetListTop moves or adds a request at the front, and trims the oldest entry once the
 * list exceeds MaxList. SaveFile writes the whole list in list order, and LoadFile rebuilds the
 * list from that file. Both log any exception through AppLog instead of throwing. All three
 * methods share the public HttpReqests list and the FileName path.
 */
using System;
using System.Collections.Generic;

namespace HttpPoster
{
    class HttpOneShotFile
    {
        /// <summary>
        /// Upper bound on entries, enforced only when SetListTop inserts a new URL.
        /// </summary>
        public int MaxList { get; set; }
        public string FileName { get; set; }
        /// <summary>
        /// Index 0 holds the most recently used request. Because the field is public, other code
        /// can change it without the MaxList limit being applied.
        /// </summary>
        public List<HttpReqMessage> HttpReqests =
            new List<HttpReqMessage>();

        public HttpOneShotFile()
        {
            MaxList = 10;
            FileName = "HttpPsterOneshotSetting.ini";
        }

        /// <summary>
        /// URL matching uses the first entry with an equal HttpURL, and a null URL on msg throws.
        /// For example, [A,B,C] with a message for B's URL becomes [B',A,C]. If the URL is already
        /// at index 0, the existing object is kept and msg is discarded.
        /// </summary>
        public void SetListTop(HttpReqMessage msg)
        {
            //先頭に同じものが存在した場合は何もしない
            if (HttpReqests.Count == 0)
            {
                HttpReqests.Add(msg);
                return;
            }

            int old_pos = -1;
            int pos = 0;
            foreach (HttpReqMessage m in HttpReqests)
            {
                //URLが一致すれば
                if (msg.HttpURL.Equals(m.HttpURL))
                {
                    old_pos = pos;
                    break;
                }
                pos++;
            }
            if (old_pos < 0)
            {
                // A new URL always goes to the front. With MaxList 10 and 10 entries, the count
                // briefly reaches 11, and the last entry is then removed.
                HttpReqests.Insert(0, msg);
                //リストがいっぱいになっている場合は最古のものを削除
                if (HttpReqests.Count > MaxList)
                {
                    HttpReqests.RemoveAt(HttpReqests.Count - 1);
                }
            }
            else
            {
                if (old_pos > 0)
                {
                    HttpReqests.RemoveAt(old_pos);
                    HttpReqests.Insert(0, msg);
                }
            }
        }

        public void LoadFile()
        {
            try
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.Load(FileName);
                // Clear runs only after Load has parsed the file, so a missing or malformed file
                // is logged and leaves the current list intact. An error inside the loop leaves
                // the entries that were added before it.
                HttpReqests.Clear();
                var elements = doc.SelectNodes("root/http_req");
                foreach (System.Xml.XmlNode elem in elements)
                {
                    HttpReqMessage msg = new HttpReqMessage();
                    msg.HttpURL = XmlHelper.LoadText(elem, "url", "");
                    string method = XmlHelper.LoadText(elem, "method", "");
                    // Method names are matched case-insensitively. An unrecognised name leaves
                    // HttpMethod at whatever a new HttpReqMessage starts with.
                    if (string.Compare("POST", method, true) == 0)
                    {
                        msg.HttpMethod = HttpClientCtrl.METHOD.POST;
                    }
                    else if (string.Compare("GET", method, true) == 0)
                    {
                        msg.HttpMethod = HttpClientCtrl.METHOD.GET;
                    }
                    else if (string.Compare("PUT", method, true) == 0)
                    {
                        msg.HttpMethod = HttpClientCtrl.METHOD.PUT;
                    }
                    else if (string.Compare("DELETE", method, true) == 0)
                    {
                        msg.HttpMethod = HttpClientCtrl.METHOD.DELETE;
                    }

                    msg.BodyMessage = XmlHelper.LoadText(elem, "content_message", "");
                    int ctype = XmlHelper.LoadInt(elem, "content_type", 0);
                    // Only the values 0 to 3 are cast to CONTENTTYPE. Anything else keeps the
                    // default, and so does a missing element, which reads as 0.
                    if (0 <= ctype && ctype < 4)
                    {
                        msg.BodyType = (HttpReqMessage.CONTENTTYPE)ctype;
                    }
                    msg.Querys.Clear();
                    foreach (System.Xml.XmlNode query_node in elem.SelectNodes("querys/query"))
                    {
                        HttpReqQuery req = new HttpReqQuery();
                        req.Key = XmlHelper.LoadText(query_node, "key", "");
                        req.Value = XmlHelper.LoadText(query_node, "value", "");
                        msg.Querys.Add(req);
                    }

                    msg.BodyMessage = elem.SelectSingleNode("content_message").InnerText;
                    msg.Auth.UsedAuth = XmlHelper.LoadBool(elem, "auth_use", false);
                    msg.Auth.UserName = XmlHelper.LoadText(elem, "auth_username", "");
                    msg.Auth.Password = XmlHelper.LoadText(elem, "auth_password", "");
                    int authtype = XmlHelper.LoadInt(elem, "auth_type", 0);
                    // Values from 0 up to, but not including, NONE's integer value are accepted.
                    // Any other value keeps the object's existing AuthType.
                    if (0 <= authtype && authtype < (int)HttpAuth.AUTHTYPE.NONE)
                    {
                        msg.Auth.AuthType = (HttpAuth.AUTHTYPE)authtype;
                    }
                    HttpReqests.Add(msg);
                }
            }
            catch (Exception ex)
            {
                AppLog.Message(ex.ToString());
            }
        }

        public void SaveFile()
        {
            try
            {
                // The document is built completely in memory, so a failure before Save leaves the
                // existing file untouched.
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                var root = doc.CreateElement("root");
                doc.AppendChild(root);
                foreach (HttpReqMessage d in HttpReqests)
                {
                    var elem = doc.CreateElement("http_req");
                    root.AppendChild(elem);
                    XmlHelper.SaveText(doc, elem, "url", d.HttpURL);
                    string method;
                    switch (d.HttpMethod)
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
                        // Any other method is written as POST, which LoadFile reads back as POST.
                        default:
                            method = "POST";
                            break;
                    }
                    XmlHelper.SaveText(doc, elem, "method", method);
                    // The enum is stored as its integer value, which LoadFile casts back only when
                    // it is in the range 0 to 3.
                    XmlHelper.SaveInt(doc, elem, "content_type", (int)d.BodyType);
                    XmlHelper.SaveText(doc, elem, "content_message", d.BodyMessage);
                    // The querys wrapper is written even when the list is empty, giving LoadFile's
                    // "querys/query" path a consistent shape.
                    var sub = doc.CreateElement("querys");
                    elem.AppendChild(sub);
                    foreach (HttpReqQuery q in d.Querys)
                    {
                        var xml_query = doc.CreateNode(System.Xml.XmlNodeType.Element, "query", null);
                        sub.AppendChild(xml_query);
                        XmlHelper.SaveText(doc, xml_query, "key", q.Key);
                        XmlHelper.SaveText(doc, xml_query, "value", q.Value);
                    }
                    XmlHelper.SaveBool(doc, elem, "auth_use", d.Auth.UsedAuth);
                    // The auth type is written as an integer. A value of NONE or above is ignored
                    // by LoadFile's range check, so it does not survive a save-and-load cycle.
                    XmlHelper.SaveInt(doc, elem, "auth_type", (int)d.Auth.AuthType);
                    XmlHelper.SaveText(doc, elem, "auth_username", d.Auth.UserName);
                    XmlHelper.SaveText(doc, elem, "auth_password", d.Auth.Password);
                }
                doc.Save(FileName);
            }
            catch (Exception ex)
            {
                AppLog.Message(ex.ToString());
            }
        }
    }
}
