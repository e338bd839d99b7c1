/*
 * Reports a module's health to the agent_status table. The constructor builds the connection
 * string once; each HeartBeat then opens its own connection, runs one insert-or-update and
 * disposes it, so beats share no open connection. When the insert meets an existing key, that
 * row's ok, message, intervalMinutes and updated are overwritten, which the tests see as a single
 * row holding the last beat.
 */
using System;
using MySql.Data.MySqlClient;

namespace BLSoft
{
    /// <summary>
    /// Keeps one agent_status row for this module on this machine, which every heartbeat updates
    /// over a connection of its own.
    /// </summary>
    public class AgentStatus
    {
        private readonly string connectionString;

        public AgentStatus(string server, int port, string database, string user, string password)
        {
            MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder();
            builder.Server = server;
            builder.Port = (uint)port;
            builder.Database = database;
            builder.UserID = user;
            builder.Password = password;
            // utf8mb4 lets messages carry any Unicode character, including four-byte ones.
            builder.CharacterSet = "utf8mb4";
            connectionString = builder.ToString();
        }

        public string ModuleName { get; set; }

        public void HeartBeat(bool ok, string message, int minutes)
        {
            // Any failure, from connecting to executing, is logged and swallowed, so an
            // unreachable database never stops the caller.
            try
            {
                using (MySqlConnection connection = new MySqlConnection(connectionString))
                using (MySqlCommand command = new MySqlCommand("INSERT INTO agent_status (module, machine, ok, message, intervalMinutes, updated) VALUES (@module, @machine, @ok, @message, @minutes, NOW()) " +
                    "ON DUPLICATE KEY UPDATE ok=@ok, message=@message, intervalMinutes=@minutes, updated=NOW()", connection))
                {
                    command.Parameters.AddWithValue("@module", ModuleName);
                    command.Parameters.AddWithValue("@machine", Environment.MachineName);
                    command.Parameters.AddWithValue("@ok", ok);
                    command.Parameters.AddWithValue("@message", message);
                    // Zero is accepted here; the tests send it with the closing beat.
                    command.Parameters.AddWithValue("@minutes", minutes);
                    connection.Open();
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                ErrorLog.Log(ErrorLogType.Error, "HeartBeat: " + e.Message);
            }
        }
    }
}
