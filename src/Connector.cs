//----------------------------
//Libreríaas par MySQL
using MySql.Data.MySqlClient;
using System.Data;
//----------------------------

namespace connectorMySQL
{
    public class Connector
    {
        /// <summary>
        /// Null until Connect is called, so every other method needs Connect first; each replaces
        /// nothing and only reads this connection.
        /// </summary>
        public MySqlConnection conn;
        public Connector()
        {
        }

        public bool Connect(string user, string password, string db, string HostIP)
        {
            // The builder puts the four values into one connection string, so no value needs
            // manual quoting.
            string conString = new MySqlConnectionStringBuilder { UserID = user, Password = password, Database = db, Server = HostIP }.ConnectionString;
            // Closes any earlier connection before it is replaced, so calling Connect again does
            // not leave the old one open.
            conn?.Close();
            conn = new MySqlConnection(conString);
            try
            {
                conn.Open();
            }
            catch (MySqlException)
            {
                // On a failed open, conn still holds the unopened connection and the error details
                // are dropped.
                return false;
            }
            return true;
        }

        public bool Close()
        {
            try
            {
                // Only MySqlException is caught, so calling Close before Connect throws a
                // NullReferenceException from the null conn.
                conn.Close();
            }
            catch (MySqlException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Consulta a la tabla
        /// </summary>
        /// <returns>TRUE (1) if recovery is successful and FALSE (0) </returns>
        public bool TableReader(string select_sql, DataTable datatable)
        {
            MySqlDataAdapter adapter = new MySqlDataAdapter(select_sql, conn);
            try
            {
                // Fill adds the result rows to the caller's table rather than replacing it, so
                // reusing one table accumulates rows.
                adapter.Fill(datatable);
            }
            catch (MySqlException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Insert a new record 
        /// </summary>
        /// <returns>1 if OK and 0  while Error</returns>
        public int insert(string insert_sql)
        {
            MySqlCommand cmd = new MySqlCommand(insert_sql, conn);
            try
            {
                // The affected-row count is discarded, so an insert that writes no rows still
                // returns 1.
                cmd.ExecuteNonQuery();
            }
            catch (MySqlException)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Updated a record
        /// </summary>
        /// <returns> TRUE (1) if Updated is succesful and FALSE (0) </returns>
        public bool update(string update_sql)
        {
            MySqlCommand cmd = new MySqlCommand(update_sql, conn);
            try
            {
                // A statement matching zero rows still returns true, because only an exception
                // marks failure.
                cmd.ExecuteNonQuery();
            }
            catch (MySqlException)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Delete a recors 
        /// </summary>
        public bool delete(string delete_sql)
        {
            MySqlCommand cmd = new MySqlCommand(delete_sql, conn);
            try
            {
                // As with update, deleting zero rows counts as success.
                cmd.ExecuteNonQuery();
            }
            catch (MySqlException)
            {
                return false;
            }
            return true;
        }
    }
}
