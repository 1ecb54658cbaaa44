/*
 * Drives the Intro window through its named controls, the way a user would, inside a fresh
 * temporary folder, then checks the files written under Databases and Exports. The constructor
 * builds the folder, makes it the current directory and writes sample.cdb as gzip-compressed XML.
 * Dispose closes the form, returns to the output folder and deletes the temporary one. Test
 * parallelization is off for the assembly because each test changes the process-wide current
 * directory.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsApplication1.Tests
{
    /// <summary>
    /// Each test runs the main window in its own working folder holding Databases/ with
    /// sample.cdb, Exports/ and the converter stand-in, as the start script lays it out.
    /// </summary>
    public class IntroTests : IDisposable
    {
        /// <summary>
        /// The test output folder, which holds DatabaseXML.exe and sample.xml. Dispose switches
        /// back to it so the temporary folder is no longer the current directory when it is
        /// deleted.
        /// </summary>
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own random folder and
        /// form.
        /// </summary>
        readonly string work = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());
        readonly Intro form = new Intro();

        public IntroTests()
        {
            Directory.CreateDirectory(System.IO.Path.Combine(work, "Databases"));
            Directory.CreateDirectory(System.IO.Path.Combine(work, "Exports"));
            File.Copy(System.IO.Path.Combine(Bin, "DatabaseXML.exe"), System.IO.Path.Combine(work, "DatabaseXML.exe"));
            // Must come before WriteCdb, whose relative path only lands in work once it is the
            // current directory.
            Environment.CurrentDirectory = work;
            WriteCdb("sample", File.ReadAllText(System.IO.Path.Combine(Bin, "sample.xml")));
        }

        public void Dispose()
        {
            form.Dispose();
            Environment.CurrentDirectory = Bin;
            Directory.Delete(work, true);
        }

        T Get<T>(string name) where T : Control
        {
            return (T)form.Controls[name];
        }

        /// <summary>
        /// The nested usings dispose the writer first, so its buffered text is flushed into the
        /// gzip stream before that stream writes its end and the file closes.
        /// </summary>
        static void WriteCdb(string name, string xml)
        {
            using (FileStream file = File.Create("Databases/" + name + ".cdb"))
            using (GZipStream zip = new GZipStream(file, CompressionMode.Compress))
            using (StreamWriter writer = new StreamWriter(zip))
                writer.Write(xml);
        }

        /// <summary>
        /// Decompresses to text so tests compare XML content rather than compressed bytes.
        /// </summary>
        static string ReadCdb(string name)
        {
            using (GZipStream zip = new GZipStream(File.OpenRead("Databases/" + name + ".cdb"), CompressionMode.Decompress))
            using (StreamReader reader = new StreamReader(zip))
                return reader.ReadToEnd();
        }

        /// <summary>
        /// The schema is read first so columns keep their types. That is why rows compare as int,
        /// short, double and string rather than as text.
        /// </summary>
        static DataTable ReadTable(string folder, string table)
        {
            DataTable data = new DataTable();
            data.ReadXmlSchema("Exports/" + folder + "/" + table + ".xml.sch");
            data.ReadXml("Exports/" + folder + "/" + table + ".xml");
            return data;
        }

        /// <summary>
        /// Show is called only when hidden, since later imports in one test reuse the visible form.
        /// The patch box is set before the click so it applies to this import.
        /// </summary>
        void Import(string database, string folder, bool patch = false)
        {
            if (!form.Visible)
                form.Show();
            Get<CheckBox>("checkbox_corrigexml").Checked = patch;
            Get<ComboBox>("combobox_import").SelectedItem = database;
            Get<TextBox>("Import_Text").Text = folder;
            Get<Button>("Import_button").PerformClick();
        }

        /// <summary>
        /// Picks the export folder and then the table, clicks load, and returns the grid whose
        /// DataSource tests read as a DataTable.
        /// </summary>
        DataGridView LoadTable(string folder, string table)
        {
            Get<ComboBox>("combobox_export").SelectedItem = folder;
            Get<ComboBox>("comboTables").SelectedItem = table;
            Get<Button>("LoadXMLButton").PerformClick();
            return Get<DataGridView>("dataGridView1");
        }

        /// <summary>A click on the filter list's mark in the given row.</summary>
        static void ClickMark(DataGridView list, int row)
        {
            // Setting CurrentCell chooses the row. OnClick is protected, so it is invoked through
            // reflection to raise Click as a mouse click would.
            list.CurrentCell = list[0, row];
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty });
        }

        /// <summary>Runs the action under a culture that writes decimals with a comma.</summary>
        internal static void InCommaCulture(Action action)
        {
            // The saved culture is restored in finally, so a failing action does not leave later
            // code running in fr-FR.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
            try
            {
                action();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void Start_ListsDatabasesAndExportFolders()
        {
            // The extra folder and non-.cdb file show that the import list holds only .cdb names
            // without extension, while the export list holds folder names.
            Directory.CreateDirectory("Exports/old");
            File.WriteAllText("Databases/notes.txt", "");

            form.Show();

            Assert.Equal(new[] { "sample" }, Get<ComboBox>("combobox_import").Items.Cast<string>());
            Assert.Equal(new[] { "old" }, Get<ComboBox>("combobox_export").Items.Cast<string>());
        }

        [Fact]
        public void Import_WritesEachTableWithItsSchema()
        {
            Import("sample", "mine");

            Assert.True(File.Exists("Exports/mine/export.xml"));
            Assert.Equal(3, ReadTable("mine", "STA_country").Rows.Count);
            DataTable team = ReadTable("mine", "DYN_team");
            // List columns come out as text such as "(3,5,8)", and an empty list as "()". Row 3
            // below has no name, so that cell is DBNull.
            Assert.Equal(new object[] { 1, "Equipe Bleue", (short)1, 1.5, (short)0, "(3,5,8)" }, team.Rows[0].ItemArray);
            Assert.Equal(new object[] { 2, "Equipo Rojo", (short)2, -0.25, (short)1, "()" }, team.Rows[1].ItemArray);
            Assert.Equal(new object[] { 3, DBNull.Value, (short)3, 0.25, (short)0, "(7)" }, team.Rows[2].ItemArray);
            Assert.Contains("mine", Get<ComboBox>("combobox_export").Items.Cast<string>());
        }

        [Fact]
        public void Import_WithLocalPatch_BlanksTheCellsHoldingControlCharacter()
        {
            // Replaces one name cell with the control character U+0001. With the patch box
            // checked, only that cell should become null.
            WriteCdb("Local", File.ReadAllText(System.IO.Path.Combine(Bin, "sample.xml")).Replace("<Cell>Equipo Rojo</Cell>", "<Cell>&#x01;</Cell>"));

            Import("Local", "local", patch: true);

            DataTable team = ReadTable("local", "DYN_team");
            Assert.Equal(DBNull.Value, team.Rows[1]["gene_sz_name"]);
            Assert.Equal("Equipe Bleue", team.Rows[0]["gene_sz_name"]);
        }

        [Fact]
        public void LoadAndSave_ShowsTheTableAndWritesTheEditBack()
        {
            Import("sample", "mine");

            DataGridView grid = LoadTable("mine", "DYN_team");
            Assert.Equal(3, ((DataTable)grid.DataSource).Rows.Count);
            // Column 1 of the grid is gene_sz_name. Saving writes the edited grid back to
            // DYN_team.xml.
            grid[1, 0].Value = "Equipe Verte";
            Get<Button>("SaveXMLButton").PerformClick();

            Assert.Equal("Equipe Verte", ReadTable("mine", "DYN_team").Rows[0]["gene_sz_name"]);
        }

        [Fact]
        public void Filter_HidesAndShowsColumns()
        {
            Import("sample", "mine");
            DataGridView grid = LoadTable("mine", "DYN_team");
            DataGridView list = Get<DataGridView>("filtercolumn");

            Get<Button>("filter").PerformClick();
            Assert.True(list.Visible);

            // List row 0 toggles every column, and row k toggles grid column k-1. So row 2 hides
            // gene_sz_name, column 1, and leaves IDteam, column 0, visible.
            ClickMark(list, 2);
            Assert.False(grid.Columns["gene_sz_name"].Visible);
            Assert.True(grid.Columns["IDteam"].Visible);
            ClickMark(list, 2);
            Assert.True(grid.Columns["gene_sz_name"].Visible);

            ClickMark(list, 0);
            Assert.All(grid.Columns.Cast<DataGridViewColumn>(), column => Assert.False(column.Visible));
            ClickMark(list, 0);
            Assert.All(grid.Columns.Cast<DataGridViewColumn>(), column => Assert.True(column.Visible));
        }

        [Fact]
        public void Export_WritesANewVersionWhenTheNameIsTaken_AndItImportsAgain()
        {
            string original = ReadCdb("sample");
            Import("sample", "mine");
            DataGridView grid = LoadTable("mine", "DYN_team");
            grid[1, 0].Value = "Equipe Verte";
            Get<Button>("SaveXMLButton").PerformClick();

            // The selected export folder is still mine from LoadTable. Because sample is taken,
            // the export must leave sample.cdb unchanged and write sample_V1, which is imported
            // again below.
            Get<TextBox>("Export_Text").Text = "sample";
            Get<Button>("Export_button").PerformClick();

            Assert.Equal(original, ReadCdb("sample"));
            Import("sample_V1", "again");
            DataTable before = ReadTable("mine", "DYN_team"), after = ReadTable("again", "DYN_team");
            Assert.Equal("Equipe Verte", after.Rows[0]["gene_sz_name"]);
            for (int i = 0; i < before.Rows.Count; i++)
                Assert.Equal(before.Rows[i].ItemArray, after.Rows[i].ItemArray);
        }

        [Fact]
        public void Export_WritesListsFloatsAndRowCountFromTheTableFiles()
        {
            Import("sample", "mine");
            DataTable team = ReadTable("mine", "DYN_team");
            // Editing the table file directly, with a null list and two rows left, shows that
            // export reads the files rather than the grid.
            team.Rows[0]["gene_li_riders"] = DBNull.Value;
            team.Rows.RemoveAt(2);
            team.WriteXml("Exports/mine/DYN_team.xml");

            Get<ComboBox>("combobox_export").SelectedItem = "mine";
            Get<TextBox>("Export_Text").Text = "edited";
            InCommaCulture(Get<Button>("Export_button").PerformClick);

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(ReadCdb("edited"));
            XmlNode table = doc.SelectSingleNode("/CyanideDatabase/Table[@TableName='DYN_team']");
            // NumRows follows the two remaining rows. Both the null list and the "()" list are
            // written as a List with ListSize 0, and the first has no children.
            Assert.Equal("2", table.Attributes["NumRows"].Value);
            XmlNodeList lists = table.SelectNodes("Column[@ColumnName='gene_li_riders']/List");
            Assert.Equal(2, lists.Count);
            Assert.Equal("0", lists[0].Attributes["ListSize"].Value);
            Assert.Equal(0, lists[0].ChildNodes.Count);
            Assert.Equal("0", lists[1].Attributes["ListSize"].Value);
            XmlNodeList floats = table.SelectNodes("Column[@ColumnName='gene_f_budget']/Cell");
            // Although export ran under fr-FR, floats must still be written with a dot.
            Assert.Equal(new[] { "1.5", "-0.25" }, floats.Cast<XmlNode>().Select(cell => cell.InnerText));
        }

        [Theory]
        [InlineData("", false)]
        [InlineData("OfficialRelease", false)]
        [InlineData("mine", true)]
        public void ImportAndExportButtons_NeedAPickAndAnAllowedName(string name, bool enabled)
        {
            Directory.CreateDirectory("Exports/old");
            form.Show();
            Get<TextBox>("Import_Text").Text = name;
            Get<TextBox>("Export_Text").Text = name;
            // With nothing picked, both buttons stay off even for an allowed name.
            Assert.False(Get<Button>("Import_button").Enabled);
            Assert.False(Get<Button>("Export_button").Enabled);

            Get<ComboBox>("combobox_import").SelectedItem = "sample";
            Get<ComboBox>("combobox_export").SelectedItem = "old";

            // A button turns on only once its list has a pick and the name is neither empty nor
            // OfficialRelease.
            Assert.Equal(enabled, Get<Button>("Import_button").Enabled);
            Assert.Equal(enabled, Get<Button>("Export_button").Enabled);
        }
    }
}
