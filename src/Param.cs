/*
 * Static configuration: which database tables and columns to load, pairs of related columns per
 * table, and the supported interface languages.
 */
namespace WindowsApplication1
{
    public class Param
    {
        public Param() { }

        public enum Tables { DYN_cyclist=0, DYN_team, STA_country, STA_race, STA_stage };
        /// <summary>
        /// Each entry has the form "&lt;table&gt;:&lt;column&gt;,&lt;column&gt;,...".
        /// </summary>
        public static string[] LoadTables = {
                "DYN_cyclist:IDcyclist,gene_sz_lastname,gene_sz_firstname,gene_sz_firstlastname,gene_i_birth_day,gene_i_birth_month,gene_i_birth_year,gene_i_age_decline,fkIDteam,fkIDcountry,charac_f_plain,charac_f_mountain,charac_f_downhilling,charac_f_cobble,charac_f_timetrial,charac_f_sprint,charac_f_acceleration,charac_f_endurance,charac_f_resistance,charac_f_recuperation,charac_f_hill,charac_f_baroudeur,value_i_potentiel,gene_b_is_national_champion,gene_b_is_national_itt_champion,gene_b_is_world_champion,gene_b_is_world_itt_champion,gene_b_was_world_champion,gene_b_was_national_champion,gene_b_will_retire,gene_f_size",
                "DYN_team:IDteam,gene_sz_name,gene_sz_abbreviation,gene_sz_shortname,fkIDcountry,fkIDofficial_country,gene_sz_manager_general,gene_sz_suffixeMail,fkIDteam_type,gene_b_national",
                "STA_country:IDcountry,gene_sz_abbreviation",
                "STA_race:IDrace,gene_sz_race_name,fkIDcountry,fkIDnewUCI_class,gene_sz_variant_xml",
                "STA_stage:IDstage,gene_sz_stage_name,fkIDrace,gene_i_day,gene_i_month,gene_i_stage_number,fkIDday,gene_f_time_gap,gene_f_mountain,gene_f_uphillsprint,gene_b_HasCobble,gene_sz_stage_xml",
                "STA_UCI_class:IDUCI_class,gene_sz_UCI_class"
        };
        /// <summary>
        /// Each entry has the form "&lt;table&gt;:&lt;key column&gt;=&lt;other column&gt;".
        /// </summary>
        public static string[] LoadForeignKeys = { "DYN_cyclist:IDcyclist=gene_sz_lastname", "DYN_team:IDteam=gene_sz_name", "STA_country:IDcountry=gene_sz_abbreviation", "STA_race:IDrace=gene_sz_race_name" };

        /// <summary>
        /// tools.GetLangue returns a language's index here, and GetLocalizedString uses its name as
        /// the translation element. The member named number counts the real languages and must stay
        /// last.
        /// </summary>
        public enum Languages { FR = 0, EN, ES, DE, DU, PO, IT, number };
    }
}
