/*
 * Loads translated UI strings for Windows Forms from per-language XML files at
 * Languages/<language>.xml and applies them to controls by name. The static DefaultLanguage picks
 * the file. The Read methods parse the whole file on every call and collect Control entries under
 * a matching Form into a name-to-text Hashtable. setControlText then walks the control tree and
 * assigns the matching Text values. The LoadLanguage and ContolLoadLanguage methods join these
 * steps for a given form using the current language.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Collections;

namespace combo_at.CBB.CBB_Common
{
   class LanguageSwitch
    {
        /// <summary>
        /// Shared state read by every Load and ContolLoad call, so set it before loading a form.
        /// The value is also the file name: "English" reads Languages/English.xml.
        /// </summary>
        public static string DefaultLanguage = "Chinese";

        /// <summary>
        /// Returns null when the file is missing or fails to load or parse. If no form matches, it
        /// returns an empty table instead.
        /// </summary>
        public static Hashtable ReadXMLText(string frmName , string lang)
        {
            try
            {
                Hashtable htbTempValues = new Hashtable();

                XmlReader reader = null;

                // A relative path, so it resolves against the process's current working directory
                // rather than the executable's folder.
                FileInfo fi = new FileInfo( "Languages/"+lang+".xml");
                if (!fi.Exists)
                {
                    return null;
                }
                reader = new XmlTextReader( "Languages/"+lang+".xml" ) { XmlResolver = null };

                XmlDocument xdoc = new XmlDocument();

                using (reader)//读完即关闭，解析失败时也关闭
                    xdoc.Load(reader);

                // Name in Form[Name='...'] is a child element of Form whose text must equal
                // frmName, while @name on Control is an attribute.
                foreach(XmlNode xmlSedControl in xdoc.DocumentElement.SelectNodes("Form[Name='"+frmName+"']/Controls/Control"))
                {
                    try {
                        XmlNode nodeControl ;
                        XmlNode nodeControlText;
                        nodeControl = xmlSedControl.SelectSingleNode("@name");
                        nodeControlText = xmlSedControl.SelectSingleNode("@text");
                        if (nodeControl != null && nodeControlText != null)
                        {
                            // Hashtable.Add throws on a repeated name. The inner catch drops that
                            // entry, so the first Control with a given name wins and the rest are
                            // skipped.
                            htbTempValues.Add(nodeControl.InnerText, nodeControlText.InnerText);
                        }
                    }
                    catch { }
                }

                return htbTempValues;
            }
            catch
            {   
                return null;

            }
        }


        /// <summary>
        /// 读取特定语言Xml中的指定Text
        /// </summary>
        /// <param name="frmName"></param>
        /// <param name="lang"></param>
        /// <param name="TargetText">"Text"或"ToolTipText"</param>
        /// <returns></returns>
        public static Hashtable ReadXMLTargetText(string frmName, string lang ,string TargetText)
        {
            try
            {
                Hashtable htbTempValues = new Hashtable();

                XmlReader reader = null;

                FileInfo fi = new FileInfo("Languages/" + lang + ".xml");
                if (!fi.Exists)
                {
                    return null;
                }
                reader = new XmlTextReader("Languages/" + lang + ".xml") { XmlResolver = null };

                XmlDocument xdoc = new XmlDocument();

                using (reader)//读完即关闭，解析失败时也关闭
                    xdoc.Load(reader);

                foreach (XmlNode xmlSedControl in xdoc.DocumentElement.SelectNodes("Form[Name='" + frmName + "']/Controls/Control"))
                {
                    try
                    {
                        XmlNode nodeControl;
                        XmlNode nodeControlText;
                        nodeControl = xmlSedControl.SelectSingleNode("@name");
                        // The attribute is chosen by the caller, so TargetText "ToolTipText" reads
                        // @ToolTipText from each Control.
                        nodeControlText = xmlSedControl.SelectSingleNode("@" + TargetText);
                        if (nodeControl != null && nodeControlText != null)
                        {
                            htbTempValues.Add(nodeControl.InnerText, nodeControlText.InnerText);
                        }
                    }
                    catch { }
                }

                return htbTempValues;
            }
            catch
            {
                return null;

            }
        }

        /// <summary>
        /// Finds one Control by its name attribute and returns the value of the attribute named by
        /// ControlText. It returns null for a missing file or no match. A matching control without
        /// that attribute leaves ControlNameText null, so the access throws and the catch also
        /// yields null.
        /// </summary>
        public static string  ContorlReadXMLText(string frmName, string ControlName , string ControlText, string lang)
        {
            try
            {     
                XmlReader reader = null;
                FileInfo fi = new FileInfo("Languages/" + lang + ".xml");
                if (!fi.Exists)
                {
                    return null;
                }
                reader = new XmlTextReader("Languages/" + lang + ".xml") { XmlResolver = null };
                XmlDocument xdoc = new XmlDocument();
                using (reader)//读完即关闭，解析失败时也关闭
                    xdoc.Load(reader);
                XmlNode xmlSedControl =xdoc.DocumentElement.SelectSingleNode("Form[Name='" + frmName + "']/Controls/Control[@name='" + ControlName + "']");
                if(xmlSedControl!=null)
                {
                    XmlNode ControlNameText = xmlSedControl.SelectSingleNode("@"+ControlText);
                    return ControlNameText.InnerText;
                }
                else
                {
                    return null;
                }                       
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// Walks the tree depth-first. A control whose Name is a key gets that value as its Text,
        /// and controls not in the table keep their current text.
        /// </summary>
        public static  void setControlText(Control cons, Hashtable hashText)
        {
            foreach (Control con in cons.Controls)
            {
                Console.WriteLine("con.Name:{0}", con.Name);
                if (con.Name == "详细ToolStripMenuItem")
                {
                    Console.WriteLine("详细ToolStripMenuItem");
                }
                if (hashText.Contains(con.Name))
                {
                    con.Text = (string)hashText[con.Name];
                }
                // Recursing reaches controls nested inside containers such as panels or group
                // boxes, not only direct children of the form.
                if (con.Controls.Count > 0)
                {
                    setControlText(con, hashText);
                }
            }
        }

        public static void setLanguageToEnglish()
        {
            DefaultLanguage = "English";
        }

        public static void setLanguageToChinese()
        {
            DefaultLanguage = "Chinese";
        }

        /// <summary>
        /// An entry whose name equals the form's own Name sets the window title. If the table is
        /// null, the form is left unchanged.
        /// </summary>
        public static void LoadLanguage(Control form)
        {
            Console.WriteLine("DefaultLanguage:{0}", DefaultLanguage); 
            Hashtable htbTempValues = ReadXMLText(form.Name, DefaultLanguage);

            if (htbTempValues == null) return;

            if (htbTempValues.Contains(form.Name))
            {
                form.Text = (string)htbTempValues[form.Name];
            }
            setControlText(form, htbTempValues);
        }
        

        /// <summary>
        /// Unlike the other overload, this one never sets the form's own Text. Values are still
        /// written to each control's Text property, even when TargetText names another attribute.
        /// </summary>
        public static void LoadLanguage(Control form ,string TargetText)
        {
            Console.WriteLine("DefaultLanguage:{0}", DefaultLanguage); 
            Hashtable htbTempValues = ReadXMLTargetText(form.Name, DefaultLanguage , TargetText);

            if (htbTempValues == null) return;
            setControlText(form, htbTempValues);
        }

        /// <summary>
        /// Each call reloads and reparses the whole language file just to fetch one string.
        /// </summary>
        public static string ContolLoadLanguage(Control form, string ControlName, string ControlText)
        {
           return ContorlReadXMLText(form.Name, ControlName, ControlText, DefaultLanguage);    
        }
        public static string ContolLoadLanguage(string formName, string ControlName, string ControlText)
        {
            return ContorlReadXMLText(formName, ControlName, ControlText, DefaultLanguage);
        }


    }
}
