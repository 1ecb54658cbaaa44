/*
 * Holds shared string constants: the element and attribute names used in the database XML, and the
 * regular expressions that check names typed by the user. Several patterns are built by
 * concatenating carac_majetendus and carac_etendus into character classes, so changing either
 * string changes every pattern that uses it.
 */
using System.Collections.Generic;

namespace WindowsApplication1
{
    class Cst
    {
        //Nodes
        public static string db = "CyanideDatabase";
        public static string db_NumOTables = "NumOriginalTables";
        public static string db_NumTables = "NumTables";
        public static string table = "Table";
        public static string table_name = "TableName";
        public static string table_id = "TableID";
        public static string table_NumOCols = "NumOriginalColumns";
        public static string table_NumCols = "NumColumns";
        public static string table_NumRows = "NumRows";
        public static string column = "Column";
        public static string column_name = "ColumnName";
        public static string column_ID = "ColumnID";
        public static string column_type = "ColumnType";
        public static string cell = "Cell";
        public static string list = "List";
        public static string listsize = "ListSize";

        //Attributes
        public static string head = "CyanideLocalize";
        public static string lang = "lang";
        public static string msgbox = "msgbox"; //message box
        public static string labels = "label"; //label
        public static string constname = "const";


        //Strings de vérification d'input
        public static string carac_etendus = "a-zàáäãâéèeêíîöøóôòúüçñßžšª'";
        public static string carac_majetendus = "A-ZÉÜÅØÖ&Ç'";
        public static string regex_filenamexml = "^[A-Za-z0-9_-]+(.xml)$";
        public static string regex_filename = "^[A-Za-z0-9_-]+$";
        /// <summary>
        /// A name must start with one character from the upper-case set, then have at least one
        /// more from the upper, lower, hyphen, dot or whitespace set, so a single letter fails.
        /// </summary>
        public static string regex_firstlastname = "^(([" + carac_majetendus + "]){1}[" + carac_majetendus + carac_etendus + "\\-.\\s]+)$";
        public static string regex_racestagename = "^(([" + carac_majetendus + "0-9]){1}[" + carac_majetendus + carac_etendus + "0-9-_/.()\\s]+)$";
        public static string regex_teamname = "^([" + carac_majetendus + "0-9_.-]+)(\\s([" + carac_majetendus + "0-9-_.]+))*$";
        /// <summary>
        /// Matches exactly three characters from A-Z, digits or dots, or one lone hyphen.
        /// </summary>
        public static string regex_teamabb = "^([A-Z0-9.]{3}|(-){1})$";
        public static string regex_mailsuffix = "^[a-z0-9]+.[a-z0-9]{2,3}";
    }
}
