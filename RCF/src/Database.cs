using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Mono.Data.Sqlite;

namespace RCF
{
    /// <summary>
    /// One SQLite database file. Results come back as rows of text keyed 0, 1, 2... in result
    /// order, each row's values in the order of the columns asked for, NULL read as "".
    /// The where and order texts are the callers' own SQL; in Select and Count a '*' in the where
    /// text is the search wildcard and stands for SQL's '%'.
    /// </summary>
    public class Database
    {
        /// <summary>
        /// A date form that SQLite's datetime() reads.
        /// </summary>
        public const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";

        private SqliteConnection _conn;

        /// <summary>
        /// Opens the file, creating it when new.
        /// </summary>
        public Database(string file)
        {
            _conn = new SqliteConnection("Data Source=" + file + ";Version=3;");
            _conn.Open();
        }

        public void Close()
        {
            _conn.Close();
        }

        public string Escape(string text)
        {
            return (text ?? "").Replace("'", "''");
        }

        public SortedDictionary<int, string[]> Select(string columns, string table, string where, string orderBy, string limit = null, string offset = null)
        {
            string sql = "SELECT " + columns + " FROM " + table + Where(where);
            if (!string.IsNullOrEmpty(orderBy))
                sql += " ORDER BY " + orderBy;
            List<SqliteParameter> parameters = new List<SqliteParameter>();
            if (!string.IsNullOrEmpty(limit))
            {
                sql += " LIMIT @limit";
                parameters.Add(new SqliteParameter("@limit", Numeric.ToInt(limit)));
                if (!string.IsNullOrEmpty(offset))
                {
                    sql += " OFFSET @offset";
                    parameters.Add(new SqliteParameter("@offset", Numeric.ToInt(offset)));
                }
            }
            return Query(sql, parameters.ToArray());
        }

        public int Count(string table, string where)
        {
            return Numeric.ToInt(Query("SELECT COUNT(*) FROM " + table + Where(where))[0][0]);
        }

        public SortedDictionary<int, string[]> QueryWithResults(string sql)
        {
            return Query(sql);
        }

        /// <summary>
        /// Gives the number of rows deleted.
        /// </summary>
        public int Delete(string table, string where)
        {
            return Execute("DELETE FROM " + table + " WHERE " + where);
        }

        /// <summary>
        /// Gives the new row's id, or -1 when it fails.
        /// </summary>
        public int Insert(string table, string[] columns, string[] values)
        {
            string[] names = new string[columns.Length];
            for (int i = 0; i < columns.Length; i++)
                names[i] = "@p" + i;
            try
            {
                Execute("INSERT INTO " + table + " (" + string.Join(",", columns) + ") VALUES (" + string.Join(",", names) + ")", Parameters(values));
                return Numeric.ToInt(Query("SELECT last_insert_rowid()")[0][0]);
            }
            catch (SqliteException)
            {
                return -1;
            }
        }

        /// <summary>
        /// Gives the number of rows changed, or -1 when it fails.
        /// </summary>
        public int Update(string table, string[] columns, string[] values, string where)
        {
            string[] sets = new string[columns.Length];
            for (int i = 0; i < columns.Length; i++)
                sets[i] = columns[i] + "=@p" + i;
            try
            {
                return Execute("UPDATE " + table + " SET " + string.Join(",", sets) + " WHERE " + where, Parameters(values));
            }
            catch (SqliteException)
            {
                return -1;
            }
        }

        /// <summary>
        /// Updates the rows that match where, or inserts one when none does. Gives the rows changed
        /// or the new id, and -2 when it fails.
        /// </summary>
        public int UpdateOrInsert(string table, string[] columns, string[] values, string where)
        {
            int changed = Update(table, columns, values, where);
            if (changed > 0)
                return changed;
            if (changed < 0)
                return -2;
            int id = Insert(table, columns, values);
            return id < 0 ? -2 : id;
        }

        /// <summary>
        /// The column names in table order, comma-separated.
        /// </summary>
        public string GetTableColumns(string table)
        {
            List<string> names = new List<string>();
            foreach (string[] column in Query("PRAGMA table_info(" + table + ")").Values)
                names.Add(column[1]);
            return string.Join(",", names.ToArray());
        }

        public string GetColumnType(string table, string column)
        {
            foreach (string[] info in Query("PRAGMA table_info(" + table + ")").Values)
                if (info[1] == column)
                    return info[2];
            return "";
        }

        /// <summary>
        /// Gives "" when the setting is unset.
        /// </summary>
        public string GetSetting(string name)
        {
            SortedDictionary<int, string[]> rows = Query("SELECT value FROM settings WHERE name=@p0", Parameters(new string[] { name }));
            return rows.Count > 0 ? rows[0][0] : "";
        }

        public void SaveSetting(string name, string value)
        {
            if (Execute("UPDATE settings SET value=@p1 WHERE name=@p0", Parameters(new string[] { name, value })) == 0)
                Execute("INSERT INTO settings (name,value) VALUES (@p0,@p1)", Parameters(new string[] { name, value }));
        }

        public static DataTable ToDataTable(string columns, SortedDictionary<int, string[]> rows)
        {
            DataTable table = new DataTable();
            foreach (string column in CommaSeparatedValues.Split(columns))
                table.Columns.Add(column);
            foreach (string[] row in rows.Values)
                table.Rows.Add(row);
            return table;
        }

        private static string Where(string where)
        {
            return string.IsNullOrEmpty(where) ? "" : " WHERE " + where.Replace('*', '%');
        }

        private static SqliteParameter[] Parameters(string[] values)
        {
            SqliteParameter[] parameters = new SqliteParameter[values.Length];
            for (int i = 0; i < values.Length; i++)
                parameters[i] = new SqliteParameter("@p" + i, values[i]);
            return parameters;
        }

        private int Execute(string sql, params SqliteParameter[] parameters)
        {
            using (SqliteCommand command = new SqliteCommand(sql, _conn))
            {
                command.Parameters.AddRange(parameters);
                return command.ExecuteNonQuery();
            }
        }

        private SortedDictionary<int, string[]> Query(string sql, params SqliteParameter[] parameters)
        {
            SortedDictionary<int, string[]> rows = new SortedDictionary<int, string[]>();
            using (SqliteCommand command = new SqliteCommand(sql, _conn))
            {
                command.Parameters.AddRange(parameters);
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string[] row = new string[reader.FieldCount];
                        for (int i = 0; i < row.Length; i++)
                            row[i] = reader.IsDBNull(i) ? "" : Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture);
                        rows.Add(rows.Count, row);
                    }
                }
            }
            return rows;
        }
    }
}
