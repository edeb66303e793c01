// Stand-in for Microsoft Jet 4.0 and its ADO (ADODB), ADOX and OLE DB (System.Data.OleDb) clients,
// which run on Windows only. It holds only the members that FFBackup calls and keeps the database,
// the file after "Data Source=", as a SQLite file through Mono.Data.Sqlite.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Jet
{
    static class Sqlite
    {
        internal static string DataSource(string connectionString)
        {
            return (string)new DbConnectionStringBuilder { ConnectionString = connectionString }["Data Source"];
        }

        internal static SqliteConnection Open(string connectionString)
        {
            // Like Jet, opening a file that is not there fails instead of making it.
            SqliteConnection sqlite = new SqliteConnection("Data Source=" + DataSource(connectionString) + ";FailIfMissing=True");
            sqlite.Open();
            return sqlite;
        }
    }
}

namespace ADODB
{
    public class Connection
    {
        internal SqliteConnection sqlite;

        public void Open(string ConnectionString, string UserID, string Password, int Options)
        {
            sqlite = Jet.Sqlite.Open(ConnectionString);
        }

        public void Close()
        {
            sqlite.Close();
        }
    }

    public class ConnectionClass : Connection { }
}

namespace ADOX
{
    public enum DataTypeEnum { adInteger = 3, adVarWChar = 202, adLongVarWChar = 203 }

    public enum KeyTypeEnum { adKeyPrimary = 1 }

    public class Catalog
    {
        public Tables Tables;

        public void Create(string ConnectString)
        {
            string file = Jet.Sqlite.DataSource(ConnectString);
            // Jet refuses to make a database over an existing file.
            if (File.Exists(file))
                throw new IOException("Database already exists: " + file);
            SqliteConnection.CreateFile(file);
        }

        public void set_ActiveConnection(object pVal)
        {
            Tables = new Tables(((ADODB.Connection)pVal).sqlite);
        }
    }

    public class CatalogClass : Catalog { }

    public class Tables
    {
        private SqliteConnection sqlite;

        internal Tables(SqliteConnection sqlite)
        {
            this.sqlite = sqlite;
        }

        public void Append(object Item)
        {
            Table table = (Table)Item;
            List<string> columns = new List<string>();
            foreach (Column column in table.Columns)
                columns.Add("[" + column.Name + "] " + (column.Type == DataTypeEnum.adInteger ? "INTEGER" : "TEXT")
                    + (column.Name == table.Keys.primary ? " PRIMARY KEY" : "")
                    + (Equals(column.Properties["autoincrement"].Value, true) ? " AUTOINCREMENT" : ""));
            new SqliteCommand("CREATE TABLE [" + table.Name + "] (" + string.Join(", ", columns) + ")", sqlite).ExecuteNonQuery();
        }
    }

    public class Table
    {
        public string Name;
        public Columns Columns = new Columns();
        public Keys Keys = new Keys();
    }

    public class TableClass : Table { }

    public class Columns : List<Column>
    {
        public void Append(object Item, DataTypeEnum Type, int DefinedSize)
        {
            Add(new Column { Name = (string)Item, Type = Type });
        }
    }

    public class Keys
    {
        internal string primary;

        public void Append(object Item, KeyTypeEnum Type, object Column, string RelatedTable, string RelatedColumn)
        {
            primary = (string)Column;
        }
    }

    public class Column
    {
        public string Name;
        public DataTypeEnum Type;
        public Properties Properties = new Properties();

        public void set_ParentCatalog(Catalog ppvObject) { }
    }

    public class Properties : Dictionary<string, Property>
    {
        public new Property this[string Item]
        {
            get
            {
                Property property;
                if (!TryGetValue(Item, out property))
                    Add(Item, property = new Property());
                return property;
            }
        }
    }

    public class Property
    {
        public object Value;
    }
}

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal SqliteConnection sqlite;

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        public void Open()
        {
            if (sqlite != null)
                throw new InvalidOperationException("The connection is already open.");
            sqlite = Jet.Sqlite.Open(ConnectionString);
        }

        public void Close()
        {
            if (sqlite != null)
                sqlite.Close();
            sqlite = null;
        }
    }

    public class OleDbCommand
    {
        public OleDbConnection Connection;
        public string CommandText;

        private SqliteCommand command()
        {
            // SQLite takes Access's "DELETE * FROM" without the star.
            return new SqliteCommand(Regex.Replace(CommandText, @"^DELETE \* FROM", "DELETE FROM"), Connection.sqlite);
        }

        public int ExecuteNonQuery()
        {
            return command().ExecuteNonQuery();
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(command().ExecuteReader());
        }
    }

    public class OleDbDataAdapter
    {
        public OleDbCommand SelectCommand;
    }

    public class OleDbDataReader
    {
        private SqliteDataReader reader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }

        public bool Read()
        {
            return reader.Read();
        }

        public string GetString(int ordinal)
        {
            return reader.GetString(ordinal);
        }

        public void Close()
        {
            reader.Close();
        }
    }
}
