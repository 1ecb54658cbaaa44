/*
 * Turns a game database file into per-table XML files that can be edited as DataTables.
 * LoadDatabase runs the external exporter to produce export.xml in the export folder.
 * ExplodeDatabase then optionally patches that file, loads it, and passes its database node to
 * WriteTablesXML, which builds one DataTable per table node and writes its data and schema beside
 * export.xml. LoadDatabase must finish before ExplodeDatabase reads its output. GetXMLType maps
 * the file's column type names to .NET types, and SetValueInCell and SetValueInList convert each
 * cell.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Text;


namespace WindowsApplication1
{
    public class ImportCDB
    {
        /// <summary>
        /// Launches the exporter with -ToXML on &lt;name&gt;.cdb from the database directory and
        /// waits for it to exit. It returns true in every case, because the exporter's exit code is
        /// not read.
        /// </summary>
        public bool LoadDatabase(string _FileIN, string _FileOUT, Label info)
        {
            string inputpath = Path.str_PCM_CUSTOMDB_DIRECTORY + _FileIN + ".cdb";
            string outputpath = Path.str_EXPORT_DIRECTORY + _FileOUT + "/export.xml";
            
            string args = string.Format(" -input \"{0}\" -output \"{1}\" -ToXML", inputpath, outputpath);

            info.Text = "Starting Exporter";
            info.Update();

            System.Diagnostics.ProcessStartInfo start = new System.Diagnostics.ProcessStartInfo(Path.str_EXPORTER_FILE);
            start.Arguments = args;
            start.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;

            System.Diagnostics.Process p = System.Diagnostics.Process.Start(start);
            info.Text = "Converting cdb to xml..";
            // Polls HasExited in a tight loop on the calling thread, so the window is not
            // repainted until the exporter ends.
            do
            {
            } while (!p.HasExited);
            return true;
        }
        
        /// <summary>
        /// Expects exactly one node matching Cst.db. If there is none, a message is shown and the
        /// method stops. If there are several, a message is shown but the first one is still
        /// processed.
        /// </summary>
        public void ExplodeDatabase(string _FileIN, Label info, ProgressBar barre, bool CorrigeXml)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            string path = Path.str_EXPORT_DIRECTORY + _FileIN + "/export.xml";
            
            // Must run before Load: lines holding the &#x01; character reference are swapped for
            // an empty Cell so that XmlDocument can parse the file.
            if(CorrigeXml)
                CorrigeXML(path);
            
            
            doc.Load(path);

            XmlNodeList xdb = doc.SelectNodes(Cst.db);
            if (xdb.Count != 1)
            {
                if (xdb.Count == 0)
                {
                    tools.msgbox("XMLnodb");
                    return;
                }
                else
                    tools.msgbox("XMLtoomanydb", xdb.Count);
            }
            XmlNode db = xdb.Item(0);

            WriteTablesXML(db, _FileIN, info, barre);
        }

        /// <summary>
        /// Copies the file line by line into path.tmp in UTF-8, then swaps it in. The previous
        /// path.old is deleted, the original file becomes path.old, and the .tmp file takes the
        /// original name.
        /// </summary>
        private void CorrigeXML(string path)
        {
            FileInfo tFile = new FileInfo(path);
            if (tFile.Exists)
            {
                StreamReader fileToCopy = new StreamReader(path, System.Text.Encoding.UTF8);
                StreamWriter writer = new StreamWriter(path + ".tmp", false, System.Text.Encoding.UTF8);
                string contingutlinia;
                do
                {
                    contingutlinia = fileToCopy.ReadLine();
                    // The whole line is replaced, not just the reference, so any other content on
                    // that line is lost.
                    if (contingutlinia != null && (contingutlinia.Contains("&#x01;")))
                    {
                        contingutlinia = "       <Cell></Cell>";
                    }
                    writer.Write(contingutlinia + "\n");
                } while (contingutlinia != null);

                fileToCopy.Close();
                writer.Close();

                if (File.Exists(path + ".old"))
                    File.Delete(path + ".old");
                File.Move(path, path + ".old");
                File.Move(path + ".tmp", path);
            }
            else
                MessageBox.Show("Error in the path");
        }
        

        /// <summary>
        /// Each table node carries its name, NumCols and NumRows as attributes, and its children
        /// are column nodes that each hold one child per row. Cells are therefore read
        /// column-major: row i of column j is table.ChildNodes[j].ChildNodes[i]. The loop bounds
        /// come from the attributes, not from the child counts.
        /// </summary>
        void WriteTablesXML(XmlNode DB, string _FileIN,Label info, ProgressBar barre)
        {
            string db_numtable = DB.Attributes.GetNamedItem(Cst.db_NumTables).Value;
            string db_numotable = DB.Attributes.GetNamedItem(Cst.db_NumOTables).Value;
            
            foreach (XmlNode table in DB)
            {
                string tablename = table.Attributes[Cst.table_name].Value;

                info.Text = "Importing " + tablename + "...";
                info.Update();
                barre.Value = 0;
                int numCols = int.Parse(table.Attributes[Cst.table_NumCols].Value);
                int numRows = int.Parse(table.Attributes[Cst.table_NumRows].Value);
                DataTable mydatatable = new DataTable();
                mydatatable.TableName = tablename;

                foreach (XmlNode vues in table)
                {
                    DataColumn tempcol = new DataColumn();

                    string colname = vues.Attributes.GetNamedItem(Cst.column_name).Value;
                    tempcol.ColumnName = colname;

                    string coltype = vues.Attributes.GetNamedItem(Cst.column_type).Value;

                    string xmltype = GetXMLType(coltype, tempcol.ColumnName);

                    // List columns are typed as strings because their values are stored in the
                    // "(a,b,c)" text form built by SetValueInList.
                    if (xmltype.Equals("Liste"))
                        tempcol.DataType = System.Type.GetType("System.String");
                    else
                        tempcol.DataType = System.Type.GetType(xmltype);

                    mydatatable.Columns.Add(tempcol);
                }

                barre.Maximum = numRows;
                for (int i = 0; i < numRows; i++)
                {
                    barre.Value = i;
                    DataRow tempdatarow = mydatatable.NewRow();
                    for (int j = 0; j < numCols; j++)
                    {
                        XmlNode tempnode = table.ChildNodes[j];

                        string colname = tempnode.Attributes.GetNamedItem(Cst.column_name).Value;
                        string coltype = tempnode.Attributes.GetNamedItem(Cst.column_type).Value;

                        string xmltype = GetXMLType(coltype, colname);

                        XmlNode temprow = tempnode.ChildNodes.Item(i);

                        // For list columns the type argument is not used by SetValueInList.
                        if (xmltype.Equals("Liste"))
                            SetValueInList(tempdatarow, colname, temprow, System.Type.GetType(xmltype));
                        else
                            SetValueInCell(tempdatarow, colname, temprow, System.Type.GetType(xmltype));
                    }
                    mydatatable.Rows.Add(tempdatarow);
                }
                
                barre.Value = numRows;
                {
                    // Writes <tablename>.xml and <tablename>.xml.sch. SaveFunctions.FullSave reads
                    // the schema first so the columns regain these types when the data is
                    // reloaded.
                    string path = Path.str_EXPORT_DIRECTORY + _FileIN + "/" + tablename + ".xml";
                    string pathsch = path + ".sch";
                    mydatatable.WriteXmlSchema(pathsch);
                    mydatatable.WriteXml(path);
                }
            }
        }


        /// <summary>
        /// If "System." plus the name resolves, that name is used as is; for example "Int32" gives
        /// "System.Int32". Otherwise Int8 and Bool become Int16, Float becomes Double, and ListInt
        /// and ListFloat become the marker "Liste". Any other name shows a message and falls back
        /// to String.
        /// </summary>
        string GetXMLType(string typename, string colname)
        {
            System.Type a = System.Type.GetType("System." + typename);
            if (a != null)
                return "System." + typename;
            else
            {
                if (typename == "Int8")
                    return "System.Int16";
                if (typename == "Float")
                    return "System.Double";
                if (typename == "Bool")
                    return "System.Int16";
                if (typename == "ListInt")
                    return "Liste";
                if (typename == "ListFloat")
                    return "Liste";
                else
                {
                    tools.msgbox("UnknownTypeInCol", typename, colname);
                    return "System.String";
                }
            }
        }
        /// <summary>
        /// Joins the text of each child's first child into "(a,b,c)", with no comma after
        /// content.LastChild. A list with no children gives "()".
        /// </summary>
        public void SetValueInList(DataRow row, string col, XmlNode content, Type datatype)
        {
            string sauve = "(";

            foreach(XmlNode val in content.ChildNodes)
            {
                sauve += val.FirstChild.Value;
                if (val != content.LastChild)
                    sauve += ",";
            }
            
            sauve += ")";
            row[col] = sauve;
        }

        /// <summary>
        /// An empty cell becomes DBNull. Columns that are not double receive the raw text, while
        /// double columns are parsed piece by piece below.
        /// </summary>
        public void SetValueInCell(DataRow row, string col, XmlNode content, Type datatype)
        {
            if (content.InnerXml == "")
            {
                row[col] = System.DBNull.Value;
                return;
            }

            // The text is split at '.' and only the parts go to double.Parse, so the decimal point
            // itself is never parsed. "7" and "7." give 7, and ".5" gives 5 / 10 = 0.5. Text with
            // more than one '.' shows UnknownFloatFormat and leaves the cell unset.
            if (datatype == Type.GetType("System.Double"))
            {
                string[] deux = content.FirstChild.Value.Split('.');
                if ((deux.Length == 1 && deux[0] != "") || (deux.Length == 2 && deux[1] == ""))
                    row[col] = double.Parse(deux[0]);
                else if (deux.Length == 2 && deux[1] != "")
                {
                    if (deux[0] == "")
                    {
                        row[col] = double.Parse(deux[1]) / Math.Pow(10.0, deux[1].Length);
                        return;
                    }

                    int multiple = 0;
                    // An exponent part is split off the fraction, e.g. "1.5e-003" gives multiple 3
                    // and the fraction "5".
                    int exposant = deux[1].IndexOfAny(new char[] { 'e', 'E' });
                    if (exposant != -1)
                    {
                        multiple = -int.Parse(deux[1].Substring(exposant + 1));
                        deux[1] = deux[1].Substring(0, exposant);
                    }
                    // The fraction digits are scaled by their count: "3.25" gives 25 / 10^2 =
                    // 0.25, then 3 + 0.25 = 3.25. For "1.5e-003" the value 1.5 is then divided by
                    // 10^3, giving 0.0015.
                    double fraction = double.Parse(deux[1]) / Math.Pow(10, deux[1].Length);
                    // A leading '-' gives the fraction the integer part's sign, so "-3.25" becomes
                    // -3 + -0.25 = -3.25.
                    if (deux[0][0] == '-')
                        fraction = -fraction;
                    double nombre = double.Parse(deux[0]) + fraction;
                    nombre /= Math.Pow(10, multiple);

                    if ((deux[0][0] == '-') && (nombre > 0))
                        nombre *= -1.0;

                    row[col] = nombre;
                }
                else
                    tools.msgbox("UnknownFloatFormat", content.FirstChild.Value);
            }
            else
                row[col] = content.FirstChild.Value;
        }
        public static string GetXPath(string tablename, string[] columnset)
        {
            string sauve = "";
            sauve += "//";
            sauve += Cst.table;
            sauve += "[@";
            sauve += Cst.table_name;
            sauve += "='";
            sauve += tablename;
            sauve += "']";
            bool estPremier = true;
            bool unSeul = (columnset.Length == 1);
            foreach (string arg in columnset)
            {
                if (estPremier)
                {
                    sauve += "/";
                    sauve += Cst.column;
                    sauve += "[";
                }
                else
                {
                    sauve += " or ";
                }

                if (unSeul)
                {
                    sauve += string.Format("@{0}='{1}'", Cst.column_name, arg);
                }
                else
                {
                    sauve += string.Format("(@{0}='{1}')", Cst.column_name, arg);
                }
                estPremier = false;
            }
            sauve += "]";

            return sauve;
        }
    }
}
