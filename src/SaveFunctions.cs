/*
 * Rebuilds a database XML from the per-table files and hands it back to the exporter. FullSave
 * copies the skeleton of export.xml into a new document and refills every column from the matching
 * <table>.xml, which is read with its .sch schema, then saves import.xml. SaveDatabase then runs
 * the exporter with -FromXML to turn import.xml into a new .cdb. The other helpers look up rows or
 * tables, or recompute derived cyclist columns in a DataTable.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Data;

namespace WindowsApplication1
{
    class SaveFunctions
    {
        /// <summary>
        /// ImportNode with deep set to false copies an element with its attributes but without its
        /// children. Only the structure of export.xml is kept, and all cell data comes from the
        /// DataTables. Tables and columns are matched by their positions i and j.
        /// </summary>
        public static void FullSave(string nomdb, Label info, ProgressBar barre)
        {
            XmlDocument export = new XmlDocument();
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            string path = Path.str_EXPORT_DIRECTORY + nomdb + "/export.xml";
            doc.Load(path);
            XmlNode temp = export.ImportNode(doc.FirstChild, false);
            export.AppendChild(temp);
            temp = doc.FirstChild; // DB
            XmlNode addto = export.FirstChild;
            barre.Maximum = temp.ChildNodes.Count;
            for (int i = 0; i < temp.ChildNodes.Count; i++)
            {
                XmlNode adder = export.ImportNode(temp.ChildNodes.Item(i), false);
                addto.AppendChild(adder);

                adder = temp.ChildNodes.Item(i);
                XmlNode addto2 = addto.ChildNodes.Item(i);

                // table i for nomdb

                string tablename = addto2.Attributes[Cst.table_name].Value;
                info.Text = "Importing " + tablename + "...";
                info.Update();
                // The schema is read before the data so that typed columns are restored instead of
                // inferred.
                string pathdb = Path.str_EXPORT_DIRECTORY + nomdb + "/" + tablename + ".xml";
                string pathsch = pathdb + ".sch";
                DataTable mytable = new DataTable();
                mytable.ReadXmlSchema(pathsch);
                mytable.ReadXml(pathdb);
                barre.Value = i;
                for (int j = 0; j < adder.ChildNodes.Count; j++)
                {
                    XmlNode saver = adder.ChildNodes.Item(j);
                    string colonne = saver.Attributes[Cst.column_name].Value;
                    XmlNode adder2 = export.ImportNode(saver, false);
                    addto2.AppendChild(adder2);

                    XmlNode addto3 = addto2.ChildNodes[j];

                    bool isListeType = false;

                    string coltype = adder2.Attributes[Cst.column_type].Value;
                    if (coltype.Equals("ListInt") || coltype.Equals("ListFloat"))
                        isListeType = true;

                    // Each DataRow adds one child to the column node, which rebuilds the
                    // column-major layout that ImportCDB reads.
                    foreach (DataRow dr in mytable.Rows)
                    {
                        if (isListeType)
                        {
                            string liste = dr[colonne].ToString();
                            // Reverses SetValueInList: "(1,2,3)" yields ListSize 3 with three Cell
                            // children. "()" and texts shorter than two characters yield ListSize
                            // 0 with no children.
                            if (liste.Length < 2)
                                liste = "()";

                            string[] array = liste.Substring(1, liste.Length - 2).Split(',');

                            XmlNode fils = export.CreateNode(XmlNodeType.Element, Cst.list, "");

                            if (!array[0].Equals(""))
                            {
                                XmlAttribute nnode = export.CreateAttribute(Cst.listsize);
                                nnode.Value = array.Length.ToString();

                                foreach (string nombre in array)
                                {
                                    XmlNode petitfils = export.CreateNode(XmlNodeType.Element, Cst.cell, "");
                                    petitfils.AppendChild(export.CreateTextNode(nombre));
                                    fils.AppendChild(petitfils);
                                }
                                fils.Attributes.Append(nnode);
                            }
                            else
                            {
                                XmlAttribute nnode = export.CreateAttribute(Cst.listsize);
                                nnode.Value = "0";
                                fils.Attributes.Append(nnode);
                            }
                            addto3.AppendChild(fils);
                        }
                        else
                        {
                            XmlNode fils = export.CreateNode(XmlNodeType.Element, Cst.cell, "");
                            // GetFloatValue turns a ',' decimal separator from the current culture
                            // into '.'.
                            if (coltype.Equals("Float"))
                                fils.AppendChild(export.CreateTextNode(GetFloatValue(dr[colonne].ToString())));
                            else
                                fils.AppendChild(export.CreateTextNode(dr[colonne].ToString()));
                            addto3.AppendChild(fils);
                        }
                    }
                }
                // NumRows is taken from the DataTable, so rows added or removed while editing are
                // counted.
                addto2.Attributes.GetNamedItem(Cst.table_NumRows).Value = mytable.Rows.Count.ToString();
            }
            barre.Value = barre.Maximum;

            {
                string path_sav = Path.str_EXPORT_DIRECTORY + nomdb + "/import.xml";
                export.Save(path_sav);
            }
        }

        private static string GetFloatValue(string nombre)
        {
            return nombre.Replace(',', '.');
        }

        /// <summary>
        /// Looks for the child whose first text, parsed as int, equals EROW_key. It checks index
        /// tryPlusUn first, then scans from the start. If nothing matches, it shows a message and
        /// returns -1.
        /// </summary>
        static int ChercheIndex(XmlNode table, int EROW_key, int tryPlusUn)
        {
            if (int.Parse(table.ChildNodes[tryPlusUn].FirstChild.Value) == EROW_key)
                return tryPlusUn;

            int indexvue = 0;
            foreach (XmlNode vue in table.ChildNodes)
            {
                if (int.Parse(vue.FirstChild.Value) == EROW_key)
                    return indexvue;

                indexvue++;
            }

            tools.msgbox("UnknownKeyInTable", EROW_key, table.Name);
            return -1;
        }

        /// <summary>
        /// An unknown name shows a message and returns 0, the index of the first table.
        /// </summary>
        static int GetIDof(string tablename, DataTable[] Database)
        {
            for (int i = 0; i < Database.Length; i++)
            {
                if (tablename.Equals(Database[i].TableName))
                    return i;
            }
            tools.msgbox("UnknownTable", tablename);
            return 0;
        }

        /// <summary>
        /// Never overwrites an existing .cdb: if name.cdb exists, it tries name_V1.cdb, then
        /// name_V2.cdb, and so on. Like LoadDatabase, it then polls until the exporter exits.
        /// </summary>
        public static void SaveDatabase(string _FileIN, string _FileOUT, Label info)
        {
            string np = _FileOUT;
            string outputpath = Path.str_PCM_CUSTOMDB_DIRECTORY + np + ".cdb";
            int version = 0;
            while (File.Exists(outputpath))
            {
                ++version;
                np = _FileOUT + "_V" + version;
                outputpath = Path.str_PCM_CUSTOMDB_DIRECTORY + np + ".cdb";
            }
            string inputpath = Path.str_EXPORT_DIRECTORY + _FileIN + "/import.xml";
            string args = string.Format(" -input \"{0}\" -output \"{1}\" -FromXML", inputpath, outputpath);

            info.Text = "Exporting xml to cdb..";
            info.Update();

            System.Diagnostics.ProcessStartInfo start = new System.Diagnostics.ProcessStartInfo(Path.str_EXPORTER_FILE);
            start.Arguments = args;
            start.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;

            System.Diagnostics.Process p = System.Diagnostics.Process.Start(start);
            do
            {
            } while (!p.HasExited);
        }
        
        public static void MAJfirstlastname(DataTable mytable)
        {
            string lastname, firstname;
            foreach (DataRow dr in mytable.Rows)
            {
                lastname = dr["gene_sz_lastname"].ToString();
                firstname = dr["gene_sz_firstname"].ToString();
                // First name "Abc" with last name "Def" gives "A.Def"; an empty first name gives
                // just the last name.
                dr["gene_sz_firstlastname"] = (firstname == "" ? "" : firstname.Substring(0,1) + ".") + lastname;
            }
        }
        
        public static void MAJage(DataTable mytable)
        {
            int birthyear, age;
            foreach (DataRow dr in mytable.Rows)
            {
                // The age is a year fixed in the code minus the birth year, stored as text. A
                // birth year that is not numeric makes int.Parse throw.
                birthyear = int.Parse(dr["gene_i_birth_year"].ToString());
                age = 2007 - birthyear;
                dr["gene_i_age"] = age.ToString();
            }
        }
    }
}
