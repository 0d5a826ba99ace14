// Stand-in for the Jet 4.0 OLE DB engine, which can't be had off Windows: the System.Data.OleDb
// members that AkorDefterim calls, over SQLite through Mono.Data.Sqlite. Compiled into the
// program, these classes take the place of Mono's, which are not implemented. The provider name
// and the database password are taken and not checked.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType { Binary, Integer, VarChar }

    public class OleDbConnection
    {
        readonly string path;

        internal SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            // The program joins the working folder and the file name with a backslash.
            path = Regex.Match(connectionString, "Data Source=([^;]*)").Groups[1].Value.Trim().Replace('\\', Path.DirectorySeparatorChar);
        }

        // A database file that doesn't exist yet is made from the schema that ships beside the program.
        public void Open()
        {
            bool isNew = !File.Exists(path);
            Sqlite = new SqliteConnection("Data Source=" + path);
            Sqlite.Open();
            if (isNew)
            {
                using (SqliteCommand schema = new SqliteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Songs.sql")), Sqlite))
                {
                    schema.ExecuteNonQuery();
                }
            }
        }

        public void Close()
        {
            if (Sqlite != null)
            {
                Sqlite.Close();
            }
        }
    }

    public class OleDbParameter
    {
        public OleDbParameter(string name, OleDbType dataType)
        {
        }

        public OleDbParameter(string name, OleDbType dataType, int size, ParameterDirection direction, bool isNullable,
                              byte precision, byte scale, string srcColumn, DataRowVersion srcVersion, object value)
        {
            Value = value;
        }

        public object Value { get; set; }
    }

    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            OleDbParameter parameter = new OleDbParameter(parameterName, OleDbType.VarChar);
            parameter.Value = value;
            Add(parameter);
            return parameter;
        }
    }

    public class OleDbCommand
    {
        readonly string commandText;
        readonly OleDbConnection connection;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            commandText = cmdText;
            this.connection = connection;
        }

        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        // OLE DB binds parameters by position, whatever their names, so each @Name becomes a ?.
        internal SqliteCommand ToSqlite()
        {
            SqliteCommand command = new SqliteCommand(Regex.Replace(commandText, @"@\w+", "?"), connection.Sqlite);
            foreach (OleDbParameter parameter in Parameters)
            {
                command.Parameters.Add(new SqliteParameter { Value = parameter.Value });
            }
            return command;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = ToSqlite())
            {
                return command.ExecuteNonQuery();
            }
        }

        public OleDbDataReader ExecuteReader()
        {
            SqliteCommand command = ToSqlite();
            return new OleDbDataReader(command.ExecuteReader(), command);
        }
    }

    public class OleDbDataReader
    {
        readonly SqliteDataReader reader;
        readonly SqliteCommand command;

        // The command is disposed with the reader, since SQLite keeps the file open while a
        // command of the connection is alive.
        internal OleDbDataReader(SqliteDataReader reader, SqliteCommand command)
        {
            this.reader = reader;
            this.command = command;
        }

        public bool HasRows
        {
            get { return reader.HasRows; }
        }

        public bool Read()
        {
            return reader.Read();
        }

        public bool IsDBNull(int i)
        {
            return reader.IsDBNull(i);
        }

        // With a null buffer it returns the field's whole length.
        public long GetBytes(int i, long dataIndex, byte[] buffer, int bufferIndex, int length)
        {
            return reader.GetBytes(i, dataIndex, buffer, bufferIndex, length);
        }

        public void Close()
        {
            reader.Close();
            command.Dispose();
        }
    }

    public class OleDbDataAdapter
    {
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        public OleDbCommand SelectCommand { get; }

        // Integer columns come back as Int32, as Jet gives them, since the program casts them to int.
        public int Fill(DataTable dataTable)
        {
            using (SqliteCommand command = SelectCommand.ToSqlite())
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    Type type = reader.GetFieldType(i);
                    dataTable.Columns.Add(reader.GetName(i), type == typeof(long) ? typeof(int) : type);
                }
                while (reader.Read())
                {
                    object[] values = new object[reader.FieldCount];
                    reader.GetValues(values);
                    dataTable.Rows.Add(values);
                }
                return dataTable.Rows.Count;
            }
        }
    }
}
