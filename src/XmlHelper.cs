/*
 * Reads and writes single child elements of an XmlNode as text, int or bool, with a default for
 * missing or unreadable values. The Load methods build on LoadText, and each Save method appends
 * one new element. HttpRequestFile pairs them, so what SaveInt and SaveBool write, LoadInt and
 * LoadBool read back.
 */
using System;
using System.Xml;
#nullable enable

namespace HttpPoster
{
	public class XmlHelper
	{
        // テキストデータのロード
        public static string LoadText(XmlNode parent, string name, string def)
        {
            // name is used as an XPath, so the first matching child wins; an element that exists
            // but is empty returns "", not def.
            XmlNode? node = parent.SelectSingleNode(name);
            if (node == null)
            {
                return def;
            }
            return node.InnerText;
        }

        // int値のロード
        public static int LoadInt(XmlNode parent, string name, int def)
        {
            string str = LoadText(parent, name, "");
            int val;
            // Missing, empty or non-numeric text gives def: "12" gives 12, while "abc" gives def.
            if (int.TryParse(str, out val))
            {
                return val;
            }
            return def;
        }

        // bool値のロード
        public static bool LoadBool(XmlNode parent, string name, bool def)
        {
            string str = LoadText(parent, name, "");
            // Case is ignored, so "True" gives true; any other text, such as "1", gives def.
            if (string.Compare("true", str, true) == 0)
            {
                return true;
            }
            if (string.Compare("false", str, true) == 0)
            {
                return false;
            }
            return def;
        }

        // テキストデータのセーブ
        public static void SaveText(XmlDocument doc, XmlNode parent, string name, string value)
		{
			XmlNode? node = doc.CreateNode(XmlNodeType.Element, name, null);
			if (node != null)
			{
				node.InnerText = value;
				parent.AppendChild(node);
			}
		}

		// int値のセーブ
		public static void SaveInt(XmlDocument doc, XmlNode parent, string name, int value)
		{
			XmlNode? node = doc.CreateNode(XmlNodeType.Element, name, null);
			if (node != null)
			{
				node.InnerText = Convert.ToString(value);
				parent.AppendChild(node);
			}
		}

		// bool値のセーブ
		public static void SaveBool(XmlDocument doc, XmlNode parent, string name, bool value)
		{
			XmlNode? node = doc.CreateNode(XmlNodeType.Element, name, null);
			if (node != null)
			{
				node.InnerText = (value) ? "true" : "false";
				parent.AppendChild(node);
			}
		}
    }
}
