/*
 * Works out which database family an OLE DB connection string targets, then loads that family's
 * identifier delimiters and SQL statement templates into the instance fields. SetProvider must run
 * first, because StripDelimiters, AddDelimiters, LastID and NormaliserSQL all read DelimiterS or
 * DelimiterC, which until then hold their initial values. Only Oracle gets its own delimiters and
 * templates; every other detected family shares the bracketed SQL Server set.
 */
using System;

namespace Zalmevan
{
    class DataDef
    {
        /// <summary>
        /// SQL templates filled in by SetProvider; each '?' marks a place where a table or column
        /// name goes.
        /// </summary>
        public string tablesInfo;
        public string tablesCountRecords;
        public string tableInfo;
        public string tableCréer;
        public string tableSupprimer;
        public string tableRenommer;
        public string colAjouter;
        public string colRenommer;
        public string colModifier;
        public string colSupprimer;
        public string colDoublons;

        public string Arg1 = "%1%";
        public string Arg2 = "%2%";
        public string Arg3 = "%3%";
        public string Arg4 = "%4%";
        
        /// <summary>
        /// Index 0 is the opening delimiter and index 1 the closing one. SetProvider replaces the
        /// char and string arrays together so they stay matched.
        /// </summary>
        public char[] DelimiterC = new char[] { ' ', ' ' };
        public string[] DelimiterS = new string[] { "", "" };
        public Providers Provider;      
        #region Change Provider
        /// <summary>
        /// These fragments are uppercase because FindProvider compares them against an uppercased
        /// segment, so a new entry must be uppercase too or it will never match.
        /// </summary>
        private static string[] CS_SQL = new string[] { "SQLOLEDB", "SQLNCLI", "SQLXMLOLEDB" };
        private static string[] CS_Oracle = new string[] { "ORAOLEDB", "MSDAORA" };
        private static string[] CS_Jet = new string[] { "MICROSOFT.JET", "MICROSOFT.ACE" };
        private static string[] CS_DB2 = new string[] { "DB2OLEDB", "IBMDADB2" };
        private static string[] CS_MySQL = new string[] { "MYSQLPROV" };
        private static string[] CS_Advan = new string[] { "ADVANTAGE OLE DB PROVIDER" };
        private static string[] CS_Adapt = new string[] { "ADAPTATIVE SERVER ANYWHERE", "SYBASE.ASEOLEDBPROVIDER" };
        private static string[] CS_Informix = new string[] { "IFOXOLEDBC" };
        private static string[] CS_PostGre = new string[] { "POSTGRESQL OLE DB PROVIDER" };
        private static string[] CS_UniVerse = new string[] { "UNIOLEDB" };
        private static string[] CS_AS400 = new string[] { "IBMDA400" };

        /// <summary>
        /// SQL is 0, so an unassigned Providers value equals the SQL fallback that FindProvider
        /// returns.
        /// </summary>
        public enum Providers
        {
            SQL = 0,
            Oracle,
            Jet,
            DB2,
            MySQL,
            SybaseAdvn,
            SybaseAdapt,
            Informix,
            PostGre,
            UniVerse,
            AS400
        }
        /// <summary>
        /// Uppercases the string, splits it on ';' and keeps the first segment whose trimmed text
        /// starts with PROVIDER=. It then tests the lists in the order written and returns on the
        /// first contained fragment. For example, Provider=SQLOLEDB.1 becomes PROVIDER=SQLOLEDB.1,
        /// contains SQLOLEDB and yields SQL. A string with no provider segment, or one matching no
        /// list, also yields SQL.
        /// </summary>
        private static Providers FindProvider(string conString)
        {
            string providerName = "";
            string conStringUpper = conString.ToUpper();
            string[] parties = conStringUpper.Split(new char[] { ';' });

            foreach (string partie in parties)
            {
                if (partie.Trim().StartsWith("PROVIDER="))
                {
                    providerName = partie;
                    break;
                }
            }

            if (providerName.Length == 0) return Providers.SQL;

            foreach (string name in CS_SQL)
            {
                if (providerName.Contains(name)) return Providers.SQL;
            }
            foreach (string name in CS_Oracle)
            {
                if (providerName.Contains(name)) return Providers.Oracle;
            }
            foreach (string name in CS_Jet)
            {
                if (providerName.Contains(name)) return Providers.Jet;
            }
            foreach (string name in CS_DB2)
            {
                if (providerName.Contains(name)) return Providers.DB2;
            }
            foreach (string name in CS_MySQL)
            {
                if (providerName.Contains(name)) return Providers.MySQL;
            }
            foreach (string name in CS_Advan)
            {
                if (providerName.Contains(name)) return Providers.SybaseAdvn;
            }

            foreach (string name in CS_Adapt)
            {
                if (providerName.Contains(name)) return Providers.SybaseAdapt;
            }
            foreach (string name in CS_Informix)
            {
                if (providerName.Contains(name)) return Providers.Informix;
            }
            foreach (string name in CS_PostGre)
            {
                if (providerName.Contains(name)) return Providers.PostGre;
            }
            foreach (string name in CS_UniVerse)
            {
                if (providerName.Contains(name)) return Providers.UniVerse;
            }
            foreach (string name in CS_AS400)
            {
                if (providerName.Contains(name)) return Providers.AS400;
            }

            return Providers.SQL;
        }
        public void SetProvider(string conString)
        {
            switch (Provider = FindProvider(conString))
            {
                case Providers.Oracle:
                    // Oracle quotes identifiers with double quotes, so the opening and closing
                    // delimiters are the same character.
                    DelimiterC = new char[] { '"', '"' };
                    DelimiterS = new string[] { "\"", "\"" };

                    tablesInfo = "select TABLE_NAME, TABLESPACE_NAME from USER_TABLES";
                    tablesCountRecords = "";
                    tableInfo = "select TABLE_NAME, COLUMN_NAME, DATA_TYPE, DATA_LENGTH, DATA_PRECISION, DATA_SCALE, NULLABLE from USER_TAB_COLUMNS\r\nwhere TABLE_NAME like '?'";
                    tableCréer = "create table ? (\r\n   ? number(8,2) not null primary key,\r\n    ? varchar2(20)\r\n )";
                    tableSupprimer = "drop table ?";
                    tableRenommer = "rename ? to ?";
                    colAjouter = "alter table ? add ? varchar2(10)";
                    colRenommer = "alter table ? rename column ? to ?";
                    colModifier = "alter table ? modify ? varchar2(10)";
                    colSupprimer = "alter table ? drop column ?";
                    break;

                case Providers.SQL:
                default:
                    DelimiterC = new char[] { '[', ']' };
                    DelimiterS = new string[] { "[", "]" };

                    tablesInfo = "select * from information_schema.tables";
                    // Reads SQL Server system views. The condition index_id < 2 keeps only heap
                    // (0) or clustered index (1) rows, so nonclustered indexes add no rows, and
                    // is_ms_shipped = 0 leaves out system objects.
                    tablesCountRecords = "select o.NAME as [Table], ddps.ROW_COUNT as [Enregistrements] " +
                                        "from SYS.INDEXES as i " +
                                        "inner join SYS.OBJECTS as o on i.OBJECT_ID = o.OBJECT_ID " +
                                        "inner join SYS.DM_DB_partition_stats as ddps on i.OBJECT_ID = ddps.OBJECT_ID and i.index_id = ddps.index_id " +
                                        "where i.index_id < 2 " +
                                        " and o.is_ms_shipped = 0 " +
                                        "order by o.NAME";
                    tableInfo = "select * from information_schema.columns where table_name like '?'";
                    tableCréer = "create table ? (\r\n   ? number(8,2) not null primary key,\r\n    ? varchar2(20)\r\n )";
                    tableSupprimer = "drop table ?";
                    tableRenommer = "rename ? to ?";
                    colAjouter = "alter table ? add ? varchar2(10)";
                    colRenommer = "alter table ? rename column ? to ?";
                    colModifier = "alter table ? modify ? varchar2(10) not null";
                    colSupprimer = "alter table ? drop column ?";
                    break;
            }
        }
        #endregion Change Provider
        #region SQL ID
        /// <summary>
        /// Removes one delimiter pair per pass, so [[Orders]] becomes [Orders] and then Orders.
        /// Substring drops one character from each end, which matches the single-character
        /// delimiters. The length check keeps the Substring length from going negative, and the
        /// empty-delimiter check keeps it from stripping characters when no delimiter is set.
        /// </summary>
        public string StripDelimiters(string tableName)
        {
            while (tableName.Length >= 2 && DelimiterS[0].Length > 0 &&
                   tableName.StartsWith(DelimiterS[0]) &&
                   tableName.EndsWith(DelimiterS[1]))
            {
                tableName = tableName.Substring(1, tableName.Length - 2);
            }

            return tableName;
        }
        /// <summary>
        /// Wraps the name unless it already both starts and ends with the delimiters: Orders
        /// becomes [Orders], while [Orders] is returned unchanged.
        /// </summary>
        public string AddDelimiters(string tableName)
        {
            if (!tableName.StartsWith(DelimiterS[0]) ||
                 !tableName.EndsWith(DelimiterS[1]))
            {
                tableName = DelimiterS[0] + tableName + DelimiterS[1];
            }

            return tableName;
        }
        public string LastID(string sqlID)
        {
            if (sqlID.EndsWith(DelimiterS[1]) &&
                    sqlID.Contains(DelimiterS[0]))
            {
                // The search for the opening delimiter starts one character before the end, so the
                // closing delimiter is skipped even for Oracle, where both delimiters are double
                // quotes. For dbo.[My.Table], of length 14, the search starts at 12, finds [ at 4
                // and returns [My.Table] with its inner dot kept.
                return sqlID.Substring(sqlID.LastIndexOf(DelimiterS[0], Math.Max(sqlID.Length - 2, 0)));
            }

            // An undelimited name keeps only its last dot-separated piece, so dbo.Orders becomes
            // Orders and is then wrapped as [Orders].
            if (sqlID.Contains("."))
            {
                string[] c = sqlID.Split('.');
                sqlID = c[c.Length - 1];
            }

            if (!sqlID.StartsWith("[") || !sqlID.EndsWith("]"))
            {
                return DelimiterS[0] + sqlID + DelimiterS[1];
            }

            return sqlID;

        }

        /// <summary>
        /// Rebuilds a multi-part name with each part wrapped in delimiters. Here n holds finished
        /// output, c holds the current part and id tracks whether the scan is inside a delimited
        /// section. With brackets, dbo.[My.Table] becomes [dbo].[My.Table]: the first dot flushes
        /// [dbo]., and the dot inside the brackets stays.
        /// </summary>
        private string NormaliserSQL(string nom)
        {
            string n = "";
            string c = "";
            bool id = false;
            foreach (char chr in nom)
            {
                // The second test matters when both delimiters are the same character: inside a
                // section, that character goes to the closing branch instead of opening a new
                // section. An opening delimiter that comes after text is kept as a literal
                // character.
                if (chr == DelimiterC[0] && !(id && chr == DelimiterC[1]))
                {
                    if (!id && c.Length == 0)
                    {
                        id = true;
                        c = "";
                    }
                    else
                    {
                        c += chr;
                    }
                }
                else
                    if (chr == DelimiterC[1])
                {
                    if (id)
                    {
                        id = false;
                    }
                    else
                    {
                        c += chr;
                    }
                }
                else
                    if (chr == '-' || chr == '+' || chr == '.')
                {
                    if (!id)
                    {
                        n += DelimiterC[0] + c + DelimiterC[1] + chr;
                        c = "";
                    }
                    else
                    {
                        c += chr;
                    }
                }
                else
                {
                    c += chr;
                }
            }
            if (c.Length > 0)
            {
                n += DelimiterC[0] + c + DelimiterC[1];
            }

            return n;
        }

        #endregion SQL ID

    }

}
