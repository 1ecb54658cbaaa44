/*
 * Checks that ImportCDB.SetValueInCell reads a double cell's text the same way under a
 * comma-decimal culture, covering a sign, a missing leading or trailing digit, and exponent
 * notation.
 */
using System.Data;
using System.Xml;
using Xunit;

namespace WindowsApplication1.Tests
{
    public class ImportCDBTests
    {
        [Theory]
        [InlineData("1.5", 1.5)]
        [InlineData("-0.25", -0.25)]
        [InlineData(".25", 0.25)]
        [InlineData("2.", 2.0)]
        [InlineData("1.5e-003", 0.0015)]
        public void FloatCell_IsReadWithoutTheCulture(string text, double expected)
        {
            // Under a comma culture, a culture-following parse would not read the dot as the
            // decimal point, so each case would fail or get a different value.
            IntroTests.InCommaCulture(() => Assert.Equal(expected, ReadCell("<Cell>" + text + "</Cell>")));
        }

        /// <summary>
        /// Builds a one-column double table and a detached row, and loads the snippet so its root
        /// element is the cell. It then returns what SetValueInCell left in the row.
        /// </summary>
        static object ReadCell(string xml)
        {
            DataTable table = new DataTable();
            table.Columns.Add("value", typeof(double));
            DataRow row = table.NewRow();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            new ImportCDB().SetValueInCell(row, "value", doc.DocumentElement, typeof(double));
            return row["value"];
        }
    }
}
