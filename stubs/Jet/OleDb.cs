// Stand-in for the Jet OLE DB provider (System.Data.OleDb), for running the add-in where there is
// no Jet engine: it hands each call on to SQLite through Mono.Data.Sqlite. The "Data Source" of
// the connection string is the SQLite file (backslashes are folder separators, as on Windows);
// Provider and the database password are not checked, since SQLite has none. Jet's SQL is taken
// as the add-in sends it: Yes and No are true and false, Len() is the text's length, and an empty
// IN () list is a syntax error. Jet's saved queries, which CommandType.StoredProcedure runs by
// name, are the rows of the table savedQueries (name, sqlText), their parameters bound in order
// to the ? markers of sqlText.
// Compiled into norbeNo, where these types take the place of System.Data's own.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// An error from the database, with its Source and Message.
    /// </summary>
    public class OleDbException : Exception
    {
        internal const String Engine = "Microsoft JET Database Engine";

        public OleDbException(String message, String source)
            : base(message)
        {
            Source = source;
        }

        /// <summary>
        /// Runs a call on SQLite and reports its errors as Jet would.
        /// </summary>
        internal static T Run<T>(Func<T> call)
        {
            try
            {
                return call();
            }
            catch (SqliteException e)
            {
                throw new OleDbException(e.Message, e.Source);
            }
        }
    }

    public class OleDbConnection : IDisposable
    {
        private String _path;
        private SqliteConnection _connection;

        internal SqliteConnection Connection
        {
            get { return _connection; }
        }

        public OleDbConnection(String connectionString)
        {
            foreach (String part in connectionString.Split(';'))
            {
                String[] pair = part.Split(new char[] { '=' }, 2);
                if (pair.Length == 2 && pair[0].Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    _path = pair[1].Trim().Replace('\\', '/');
            }
        }

        public ConnectionState State
        {
            get { return _connection == null ? ConnectionState.Closed : _connection.State; }
        }

        /// <summary>
        /// A file that does not exist is an error, and nothing is created, as with Jet.
        /// </summary>
        public void Open()
        {
            if (!File.Exists(_path))
                throw new OleDbException("Could not find file '" + _path + "'.", OleDbException.Engine);
            _connection = new SqliteConnection("Data Source=" + _path + ";FailIfMissing=True");
            OleDbException.Run(() => { _connection.Open(); return 0; });
        }

        public void Close()
        {
            if (_connection != null)
                _connection.Close();
        }

        public void Dispose()
        {
            if (_connection != null)
                _connection.Dispose();
        }

        public OleDbCommand CreateCommand()
        {
            return new OleDbCommand(null, this);
        }
    }

    /// <summary>
    /// Parameters are bound by position, as with Jet; their names do not count.
    /// </summary>
    public class OleDbParameter
    {
        private Object _value;
        public Object Value
        {
            get { return _value; }
        }

        public OleDbParameter(String name, Object value)
        {
            _value = value;
        }
    }

    public class OleDbParameterCollection : List<OleDbParameter>
    {
    }

    public class OleDbCommand
    {
        private String _commandText;
        public String CommandText
        {
            get { return _commandText; }
            set { _commandText = value; }
        }

        private OleDbConnection _connection;
        public OleDbConnection Connection
        {
            get { return _connection; }
            set { _connection = value; }
        }

        private CommandType _commandType = CommandType.Text;
        public CommandType CommandType
        {
            get { return _commandType; }
            set { _commandType = value; }
        }

        private OleDbParameterCollection _parameters = new OleDbParameterCollection();
        public OleDbParameterCollection Parameters
        {
            get { return _parameters; }
        }

        public OleDbCommand()
        {
        }

        public OleDbCommand(String cmdText, OleDbConnection connection)
        {
            _commandText = cmdText;
            _connection = connection;
        }

        public OleDbDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        public OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            SqliteCommand command = ToSqlite();
            return OleDbException.Run(() => new OleDbDataReader(command.ExecuteReader(behavior)));
        }

        public int ExecuteNonQuery()
        {
            SqliteCommand command = ToSqlite();
            return OleDbException.Run(() => command.ExecuteNonQuery());
        }

        public Object ExecuteScalar()
        {
            SqliteCommand command = ToSqlite();
            return OleDbException.Run(() => command.ExecuteScalar());
        }

        /// <summary>
        /// The SQLite command that does this command's work: Jet's SQL, or that of the saved
        /// query of this name, translated, and the parameters bound in order.
        /// </summary>
        internal SqliteCommand ToSqlite()
        {
            if (_connection == null || _connection.State != ConnectionState.Open)
                throw new InvalidOperationException("The connection is not open.");
            String sql = _commandText;
            if (_commandType == CommandType.StoredProcedure)
            {
                SqliteCommand lookup = _connection.Connection.CreateCommand();
                lookup.CommandText = "SELECT sqlText FROM savedQueries WHERE name = ?";
                lookup.Parameters.Add(new SqliteParameter { Value = _commandText });
                sql = OleDbException.Run(() => lookup.ExecuteScalar()) as String;
                if (sql == null)
                    throw new OleDbException("There is no saved query named '" + _commandText + "'.", OleDbException.Engine);
            }
            SqliteCommand command = _connection.Connection.CreateCommand();
            command.CommandText = FromJet(sql);
            foreach (OleDbParameter parameter in _parameters)
                command.Parameters.Add(new SqliteParameter { Value = parameter.Value });
            return command;
        }

        /// <summary>
        /// Jet's Yes, No and Len() in SQLite's words, and Jet's error for an empty IN (); quoted
        /// strings and [names] are left as they are.
        /// </summary>
        private static String FromJet(String sql)
        {
            StringBuilder result = new StringBuilder();
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                int start = i;
                if (c == '\'' || c == '"' || c == '[')
                {
                    char close = c == '[' ? ']' : c;
                    i = sql.IndexOf(close, i + 1);
                    i = i < 0 ? sql.Length : i + 1;
                    result.Append(sql, start, i - start);
                }
                else if (Char.IsLetter(c) || c == '_')
                {
                    while (i < sql.Length && (Char.IsLetterOrDigit(sql[i]) || sql[i] == '_'))
                        i++;
                    String word = sql.Substring(start, i - start);
                    if (word.Equals("Yes", StringComparison.OrdinalIgnoreCase))
                        word = "1";
                    else if (word.Equals("No", StringComparison.OrdinalIgnoreCase))
                        word = "0";
                    else if (word.Equals("Len", StringComparison.OrdinalIgnoreCase) && sql.Substring(i).TrimStart().StartsWith("("))
                        word = "length";
                    else if (word.Equals("IN", StringComparison.OrdinalIgnoreCase) && sql.Substring(i).Replace(" ", "").StartsWith("()"))
                        throw new OleDbException("Syntax error in query expression '" + sql.Substring(start) + "'.", OleDbException.Engine);
                    result.Append(word);
                }
                else
                {
                    result.Append(c);
                    i++;
                }
            }
            return result.ToString();
        }
    }

    public class OleDbDataReader
    {
        private SqliteDataReader _reader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            _reader = reader;
        }

        public Object this[int i]
        {
            get { return _reader[i]; }
        }

        public Object this[String name]
        {
            get { return _reader[name]; }
        }

        public Boolean Read()
        {
            return OleDbException.Run(() => _reader.Read());
        }

        public long GetChars(int i, long fieldOffset, char[] buffer, int bufferOffset, int length)
        {
            return _reader.GetChars(i, fieldOffset, buffer, bufferOffset, length);
        }

        public void Close()
        {
            _reader.Close();
        }
    }

    public class OleDbDataAdapter
    {
        private OleDbCommand _selectCommand;
        public OleDbCommand SelectCommand
        {
            get { return _selectCommand; }
            set { _selectCommand = value; }
        }

        public OleDbDataAdapter()
        {
        }

        public OleDbDataAdapter(String selectCommandText, OleDbConnection selectConnection)
        {
            _selectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        public int Fill(DataTable dataTable)
        {
            SqliteDataAdapter adapter = new SqliteDataAdapter(_selectCommand.ToSqlite());
            return OleDbException.Run(() => adapter.Fill(dataTable));
        }

        public int Fill(DataSet dataSet)
        {
            return Fill(dataSet, "Table");
        }

        public int Fill(DataSet dataSet, String srcTable)
        {
            SqliteDataAdapter adapter = new SqliteDataAdapter(_selectCommand.ToSqlite());
            return OleDbException.Run(() => adapter.Fill(dataSet, srcTable));
        }
    }
}
