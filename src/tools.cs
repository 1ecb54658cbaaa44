/*
 * UI and localization helpers: message boxes, lookup of translated strings in the language file,
 * and integer min and max. GetLocalizedString reloads the language file on every call and relies
 * on GetLangue to pick the language and, if needed, correct it.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public class tools
    {
        /// <summary>
        /// Returns the index in Param.Languages of the root node's lang attribute; for example "DE"
        /// gives 3. An unknown value is rewritten to "EN", the language file is saved, and EN's
        /// index is returned.
        /// </summary>
        public static int GetLangue(XmlDocument doc)
        {
            string path = "/" + Cst.head;
            XmlNodeList head = doc.SelectNodes(path);
            string lang = head.Item(0).Attributes.GetNamedItem(Cst.lang).Value;

            int i = 0;
            for (; i<(int)Param.Languages.number; i++)
                if(Enum.GetName(typeof(Param.Languages),i).Equals(lang))
                    break;
            if (i == (int)Param.Languages.number)
            {
                head.Item(0).Attributes.GetNamedItem(Cst.lang).Value = "EN";
                doc.Save(Path.str_LANG_FILE);
                tools.msgbox("bad_lang_attribute");
                i = (int)Param.Languages.EN;
            }
            return i;
        }

        /// <summary>
        /// Shows the key as passed; args are not inserted into the text.
        /// </summary>
        public static void msgbox(string str, params object[] args)
        {
            MessageBox.Show(str);
        }

        public static string GetLocalizedlabel(string str)
        {
            return GetLocalizedString(str, Cst.labels);
        }
        

        public static string GetLocalizedString(string str, string mode, params object[] args)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            string path = Path.str_LANG_FILE;
            doc.Load(path);

            int lang = GetLangue(doc);

            path = "/" + Cst.head + "/" + mode;
            path += "[@";
            path += Cst.constname;
            path += "='";
            path += str;
            path += "']";

            XmlNodeList xmlconst;
            xmlconst = doc.SelectNodes(path);
            if (xmlconst.Count <= 0)
            {
                tools.msgbox("Error_String", str);
                return str;
            }
            
            // once you have the constant, select translations in the right language
            path += "/";
            path += Enum.GetName(typeof(Param.Languages), lang);

            xmlconst = doc.SelectNodes(path);

            if (xmlconst.Count <= 0 || !xmlconst.Item(0).HasChildNodes)
            {
                tools.msgbox("Error_String_Lang", str);
                return "";
            }
            return String.Format(xmlconst.Item(0).FirstChild.Value, args);
        }
        
        public static int min(int A, int B)
        {
            if (A < B)
                return A;
            return B;
        }
        public static int max(int A, int B)
        {
            if (A > B)
                return A;
            return B;
        }
    }
}
