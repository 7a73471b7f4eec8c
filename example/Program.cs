/*
 * Runs Connector end to end from the command line: it connects with the four arguments, builds a
 * temporary table, inserts, renames and deletes rows, then reads what is left into a DataTable,
 * prints it and closes.
 */
using System;
using System.Data;

namespace connectorMySQL
{
    /// <summary>
    /// Connector at work; arguments: USER PASSWORD DATABASE HOST
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            Connector connector = new Connector();
            // Arguments are read by position with no count check, so fewer than four throw
            // IndexOutOfRangeException before any connection attempt.
            if (!connector.Connect(args[0], args[1], args[2], args[3]))
            {
                Console.WriteLine("Could not connect to the server.");
                Environment.Exit(1);
            }
            connector.update("CREATE TEMPORARY TABLE fruit (id INT PRIMARY KEY, name VARCHAR(20))");
            connector.insert("INSERT INTO fruit VALUES (1, 'apple'), (2, 'pear'), (3, 'plum')");
            connector.update("UPDATE fruit SET name = 'green apple' WHERE id = 1");
            connector.delete("DELETE FROM fruit WHERE id = 2");
            DataTable table = new DataTable();
            connector.TableReader("SELECT id, name FROM fruit ORDER BY id", table);
            // With id 1 renamed and id 2 deleted, this prints "1 green apple" and then "3 plum".
            foreach (DataRow row in table.Rows)
            {
                Console.WriteLine("{0} {1}", row["id"], row["name"]);
            }
            connector.Close();
        }
    }
}
