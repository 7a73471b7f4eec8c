/*
 * Integration tests run each Connector operation against a live MariaDB on localhost and check the
 * result it reports. Open connects and seeds a temporary fruit table with two rows. Read pulls
 * that table back ordered by id, so row positions are fixed.
 */
using System.Data;
using Xunit;

namespace connectorMySQL
{
    /// <summary>
    /// Drives Connector against the MariaDB that .ci/run sets up on localhost.
    /// </summary>
    public class ConnectorTests
    {
        static Connector Open()
        {
            Connector connector = new Connector();
            Assert.True(connector.Connect("connector", "pass;word", "connector_test", "localhost"));
            Assert.True(connector.update("CREATE TEMPORARY TABLE fruit (id INT PRIMARY KEY, name VARCHAR(20))"));
            // insert returns a row count, here one for each single-row VALUES list, while update
            // and delete return only a bool.
            Assert.Equal(1, connector.insert("INSERT INTO fruit VALUES (1, 'apple')"));
            Assert.Equal(1, connector.insert("INSERT INTO fruit VALUES (2, 'pear')"));
            return connector;
        }

        static DataTable Read(Connector connector)
        {
            DataTable table = new DataTable();
            // ORDER BY id puts id 1 at Rows[0] and id 2 at Rows[1], and the index checks below
            // rely on that.
            Assert.True(connector.TableReader("SELECT id, name FROM fruit ORDER BY id", table));
            return table;
        }

        [Fact]
        public void ConnectAndClose()
        {
            Connector connector = new Connector();
            Assert.True(connector.Connect("connector", "pass;word", "connector_test", "localhost"));
            Assert.True(connector.Close());
            // A new connector given a wrong password must return false rather than throw.
            Assert.False(new Connector().Connect("connector", "wrong", "connector_test", "localhost"));
        }

        [Fact]
        public void InsertThenTableReader()
        {
            DataTable table = Read(Open());
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal("apple", table.Rows[0]["name"]);
            Assert.Equal("pear", table.Rows[1]["name"]);
        }

        [Fact]
        public void Update()
        {
            Connector connector = Open();
            Assert.True(connector.update("UPDATE fruit SET name = 'plum' WHERE id = 1"));
            Assert.Equal("plum", Read(connector).Rows[0]["name"]);
        }

        [Fact]
        public void Delete()
        {
            Connector connector = Open();
            Assert.True(connector.delete("DELETE FROM fruit WHERE id = 1"));
            DataTable table = Read(connector);
            Assert.Equal(1, table.Rows.Count);
            // Once id 1 is deleted only id 2 is left, so the single remaining row is at index 0.
            Assert.Equal(2, table.Rows[0]["id"]);
        }

        [Fact]
        public void RefusedStatements()
        {
            // Statements on a missing table must return failure values, 0 from insert and false
            // from the rest, not exceptions.
            Connector connector = Open();
            Assert.Equal(0, connector.insert("INSERT INTO missing VALUES (1)"));
            Assert.False(connector.update("UPDATE missing SET id = 1"));
            Assert.False(connector.delete("DELETE FROM missing"));
            Assert.False(connector.TableReader("SELECT * FROM missing", new DataTable()));
        }
    }
}
