/*
 * Holds the relative folders and file names that the other classes combine into paths.
 */
namespace WindowsApplication1
{
    public class Path
    {
        public Path() { }

        public static string str_PCM_CUSTOMDB_DIRECTORY= "Databases/";
        public static string str_EXPORT_DIRECTORY= "Exports/";
        public static string str_EXPORTER_FILE = "DatabaseXML.exe";
        public static string str_LANG_FILE = "lang.xml";
    }
}
