/*
 * Maps a source name to its id in a data_source table. It looks the name up first and inserts only
 * on a miss, so repeated calls with one name return one id. It works on the caller's connection,
 * which it neither opens nor closes, so that connection must already be open.
 */
using System;
using MySql.Data.MySqlClient;

namespace BLSoft
{
    /// <summary>
    /// Finds, or adds, the data_source row of a source over an open connection. The table name
    /// takes the given prefix.
    /// </summary>
    public class SourceTracking
    {
        public enum SourceType
        {
            ElectionResults
        }

        private readonly MySqlConnection connection;
        private readonly string table;

        public SourceTracking(MySqlConnection connection, string tablePrefix)
        {
            this.connection = connection;
            // An empty prefix gives plain data_source; "x_" gives x_data_source.
            table = tablePrefix + "data_source";
        }

        public int GetSourceId(string name, string shortName, SourceType type, string url)
        {
            using (MySqlCommand command = new MySqlCommand("SELECT id FROM " + table + " WHERE name=@name", connection))
            {
                command.Parameters.AddWithValue("@name", name);
                object id = command.ExecuteScalar();
                if (id != null)
                    return Convert.ToInt32(id);
            }
            using (MySqlCommand command = new MySqlCommand("INSERT INTO " + table + " (name, shortName, type, url) VALUES (@name, @shortName, @type, @url)", connection))
            {
                command.Parameters.AddWithValue("@name", name);
                command.Parameters.AddWithValue("@shortName", shortName);
                // The type is stored by its enum name, such as "ElectionResults".
                command.Parameters.AddWithValue("@type", type.ToString());
                command.Parameters.AddWithValue("@url", url);
                command.ExecuteNonQuery();
                // LastInsertedId is a long; the cast holds only while ids fit in an int.
                return (int)command.LastInsertedId;
            }
        }
    }
}
