/*
 * Drives one window that turns game database files into per-table XML folders and back, and lets
 * one table be edited in a grid. Import passes a .cdb name and a folder name to ImportCDB, and
 * Export passes an export folder and an output name to SaveFunctions. The selected export folder
 * and the selected table name together build the XML path that Load and Save both use. After each
 * import or export, Load_Combos rebuilds the lists so new files and folders appear.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Intro : Form
    {
        public Intro()
        {
            importDB = new ImportCDB();
            InitializeComponent();
        }

        private void Intro_Load(object sender, EventArgs e)
        {
            Load_Combos();
        }

        private void button_load_database_Click(object sender, EventArgs e)
        {
            if (combobox_import.SelectedIndex != -1)
            {
                // CreateDirectory does nothing when the folder already exists, so importing twice
                // under one name writes into the same folder. LoadDatabase runs before
                // ExplodeDatabase, and the lists are reloaded afterwards so the new folder appears
                // under export.
                string folder = Path.str_EXPORT_DIRECTORY + Import_Text.Text;
                System.IO.Directory.CreateDirectory(folder);
                importDB.LoadDatabase(combobox_import.Text, Import_Text.Text, Infolabel);
                importDB.ExplodeDatabase(Import_Text.Text, Infolabel, progressBar, checkbox_corrigexml.Checked);
                Infolabel.Text = "All Tables Done";
                Load_Combos();
            }
        }

        private void combobox_import_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateButton(Import_button, combobox_import, Import_Text);
        }

        private void combobox_export_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateButton(Export_button, combobox_export, Export_Text);
            // A real selection also refreshes the table list for that folder; with no selection
            // the old list stays.
            if (combobox_export.SelectedIndex != -1)
            {
                LoadComboTables(combobox_export.Text);
            }
        }

        private void LoadComboTables(string dossier)
        {
            // The table list is enabled even when the folder is missing, and in that case its
            // items stay unchanged.
            comboTables.Enabled = true;
            string folder = Path.str_EXPORT_DIRECTORY + dossier;
            if (System.IO.Directory.Exists(folder))
            {
                // Each .xml file becomes one table entry; the schema files beside them end in .sch
                // and are not listed.
                string[] files = System.IO.Directory.GetFiles(folder, "*.xml");
                comboTables.Items.Clear();
                string tableName;
                foreach (string file in files)
                {
                    // The +1 skips the path separator after the folder, and the 4 characters
                    // dropped next are ".xml". For example, "Exports/Foo/Cyclist.xml" becomes
                    // "Cyclist".
                    tableName = file.Substring(folder.Length + 1);
                    tableName = tableName.Substring(0, tableName.Length - 4);
                    comboTables.Items.Add(tableName);
                }
            }
        }

        /// <summary>
        /// The caption changes as soon as an item is chosen, but the button is enabled only when
        /// the name box is also non-empty and not "OfficialRelease". For example, choosing "Career"
        /// for import with an empty name gives "import Career" on a disabled button.
        /// </summary>
        private void UpdateButton(Button bouton, ComboBox combo, TextBox txt)
        {
            if (combo.SelectedIndex != -1)
            {
                string action;
                // The export combo is recognised by its control name; any other combo counts as
                // import.
                if (combo.Name == combobox_export.Name)
                {
                    action = "export ";
                }
                else
                {
                    action = "import ";
                }
                bouton.Text = action + combo.SelectedItem.ToString();
            }
            if (combo.SelectedIndex != -1 && !txt.Text.Equals("") && !txt.Text.Equals("OfficialRelease"))
            {
                bouton.Enabled = true;
                return;
            }
            bouton.Enabled = false;
        }

        private void Import_Text_TextChanged(object sender, EventArgs e)
        {
            UpdateButton(Import_button, combobox_import, Import_Text);
        }

        private void Export_Text_TextChanged(object sender, EventArgs e)
        {
            UpdateButton(Export_button, combobox_export, Export_Text);
        }

        /// <summary>
        /// Both directories must exist; otherwise only the message box appears and the lists keep
        /// their items. The table list is emptied because the export list is rebuilt without a
        /// selection.
        /// </summary>
        private void Load_Combos()
        {
            if (System.IO.Directory.Exists(Path.str_PCM_CUSTOMDB_DIRECTORY) && System.IO.Directory.Exists(Path.str_EXPORT_DIRECTORY))
            {
                string[] entries = System.IO.Directory.GetFiles(Path.str_PCM_CUSTOMDB_DIRECTORY);
                combobox_import.Items.Clear();
                string dbName;
                foreach (string file in entries)
                {
                    // The directory prefix is cut off and everything from the last ".cdb" onward
                    // is dropped, so "Career.cdb" is listed as "Career". Names without ".cdb" are
                    // skipped.
                    dbName = file.Substring(Path.str_PCM_CUSTOMDB_DIRECTORY.Length);
                    if (dbName.LastIndexOf(".cdb") != -1)
                    {
                        dbName = dbName.Remove(dbName.LastIndexOf(".cdb"));
                        combobox_import.Items.Add(dbName);
                    }
                }
                combobox_export.Items.Clear();
                entries = System.IO.Directory.GetDirectories(Path.str_EXPORT_DIRECTORY);
                string folderName;
                foreach (string directory in entries)
                {
                    folderName = directory.Substring(Path.str_EXPORT_DIRECTORY.Length);
                    combobox_export.Items.Add(folderName);
                }
                comboTables.Items.Clear();
                return;
            }
            MessageBox.Show("The editor needs a 'Databases' and an 'Exports' directory. Please reinstall or repair it");
        }

        private void Export_button_Click(object sender, EventArgs e)
        {
            if (combobox_export.SelectedIndex != -1)
            {
                // FullSave runs on the chosen folder first, and then SaveDatabase gets that folder
                // and the name typed in Export_Text.
                SaveFunctions.FullSave(combobox_export.Text, Infolabel, progressBar);
                SaveFunctions.SaveDatabase(combobox_export.Text, Export_Text.Text, Infolabel);
                Infolabel.Text = "All Tables Done";
                Load_Combos();
            }
        }

        private void comboTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Load and Save both need a table name, so they follow whether one is selected.
            if (comboTables.SelectedIndex != -1)
            {
                LoadXMLButton.Enabled = true;
                SaveXMLButton.Enabled = true;
                return;
            }
            LoadXMLButton.Enabled = false;
            SaveXMLButton.Enabled = false;
        }

        private void LoadXMLButton_Click(object sender, EventArgs e)
        {
            string xmlFile = Path.str_EXPORT_DIRECTORY + combobox_export.Text + "/" + comboTables.Text + ".xml";
            if (System.IO.File.Exists(xmlFile))
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.Load(xmlFile);
                // The schema sits beside the data, for example as "Cyclist.xml.sch". It is read
                // first so the table has its columns and types before ReadXml fills the rows.
                string schemaFile = xmlFile + ".sch";
                DataTable table = new DataTable();
                table.ReadXmlSchema(schemaFile);
                table.ReadXml(xmlFile);
                dataGridView1.DataSource = table;

                // Builds the filter list: row 0 is an "AllColumns" master switch and each later
                // row names one grid column. All rows start with "X", meaning shown. The view
                // blocks new rows and edits, so marks change only through filtercolumn_Click.
                DataTable columns = new DataTable();
                columns.Columns.Add("Checked");
                columns.Columns.Add("Columnname");
                columns.Rows.Add(new object[] { "X", "AllColumns" });
                foreach (DataColumn column in table.Columns)
                {
                    columns.Rows.Add(new object[] { "X", column.ColumnName });
                }
                columns.DefaultView.AllowNew = false;
                columns.DefaultView.AllowEdit = false;
                filtercolumn.DataSource = columns;
                filtercolumn.Columns[0].Width = 16;
                filtercolumn.Columns[1].Width = 160;
                return;
            }
            MessageBox.Show(xmlFile + " not found");
        }

        private void SaveXMLButton_Click(object sender, EventArgs e)
        {
            // DataSource stays null until a table has been loaded, so Save before Load does
            // nothing.
            DataTable table = (DataTable)dataGridView1.DataSource;
            if (table == null)
            {
                return;
            }
            string xmlFile = Path.str_EXPORT_DIRECTORY + combobox_export.Text + "/" + comboTables.Text + ".xml";
            // Writes the edited rows back over the same XML file; the .sch file is not touched.
            table.WriteXml(xmlFile);
        }

        private void filter_Click(object sender, EventArgs e)
        {
            // The button width doubles as the panel state. Wider than 50 means the list is open,
            // so this click collapses it to a thin tab and widens the grid. Otherwise the list
            // opens and the grid shifts right.
            if (filter.Width > 50)
            {
                filter.Width = 20;
                filter.Height = 250;
                filtercolumn.Visible = false;
                dataGridView1.Left = 30;
                dataGridView1.Width = 980;
                return;
            }
            filter.Width = 200;
            filter.Height = 25;
            filtercolumn.Visible = true;
            dataGridView1.Left = 210;
            dataGridView1.Width = 800;
        }

        private void filtercolumn_Click(object sender, EventArgs e)
        {
            // Only clicks in the mark column count. Clicking row 0 sets every row, including
            // itself, to the opposite of row 0's mark, so if it shows "X", every mark is cleared
            // and every column is hidden.
            if (filtercolumn.CurrentCell != null && filtercolumn.CurrentCell.ColumnIndex == 0)
            {
                if (filtercolumn.CurrentCell.RowIndex == 0)
                {
                    string value;
                    if (filtercolumn.CurrentCell.Value.Equals("X"))
                    {
                        value = "";
                    }
                    else
                    {
                        value = "X";
                    }
                    foreach (DataGridViewRow row in filtercolumn.Rows)
                    {
                        filtercolumn[0, row.Index].Value = value;
                    }
                }
                else if (filtercolumn.CurrentCell.Value.Equals("X"))
                {
                    filtercolumn.CurrentCell.Value = "";
                }
                else
                {
                    filtercolumn.CurrentCell.Value = "X";
                }
                UpdateDatagridView();
            }
        }

        /// <summary>
        /// Row 0 is skipped because it names no grid column. Each other row shows or hides the grid
        /// column named in its second cell, according to its mark.
        /// </summary>
        private void UpdateDatagridView()
        {
            foreach (DataGridViewRow row in filtercolumn.Rows)
            {
                if (row.Index != 0)
                {
                    if (filtercolumn[0, row.Index].Value.ToString().Equals("X"))
                    {
                        dataGridView1.Columns[filtercolumn[1, row.Index].Value.ToString()].Visible = true;
                    }
                    else
                    {
                        dataGridView1.Columns[filtercolumn[1, row.Index].Value.ToString()].Visible = false;
                    }
                }
            }
        }
    }
}
