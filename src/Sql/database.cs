/*
 * Holds one cached connection per instance and offers static helpers that build parameterised
 * ADO.NET commands. Subclasses supply a connection through Connection. Open and Connect take a
 * per-instance mutex, wait while a connect is in progress, and replace the cached connection when
 * it is missing, closed or broken. The Command overloads turn a record or a name/value list into
 * parameters. InsertCommand pairs the @-named placeholders from InsertSql with parameters from the
 * same record. The static Conn shortcut reads General, so General must be assigned before Conn is
 * used.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Linq;

using MySql.Data.MySqlClient;

namespace sql
{
	public abstract class database
	{
		public static database General;

		/// <summary>
		/// The subclasses shown return a new, unopened connection on each read; Open and Connect
		/// read it only when the cached connection is unusable.
		/// </summary>
		public abstract IDbConnection Connection{get;}
		protected IDbConnection conn_ = null;
		
		/// <summary>
		/// Serialises Open and Connect on this instance, so two threads cannot both replace conn_
		/// at once.
		/// </summary>
		System.Threading.Mutex mut = new System.Threading.Mutex();


		public static IDbConnection Conn
		{
			get
			{
				return General.Open;
			}
		}

		/// <summary>
		/// Matches on the exact runtime type, so types not listed here, such as decimal, fall back
		/// to Object, as null does. DTime maps to DateTime because AddParam passes its Value.
		/// </summary>
		public static System.Data.DbType getDBType(object v)
		{
			if (v == null) return System.Data.DbType.Object;
			else if (v.GetType() == typeof(string)) return System.Data.DbType.String;
			else if (v.GetType() == typeof(DateTime) || v.GetType() == typeof(DTime)) return DbType.DateTime;
		    else if (v.GetType() == typeof(int)) return DbType.Int32;
			else if (v.GetType() == typeof(uint)) return DbType.UInt32;
			else if (v.GetType() == typeof(long)) return DbType.Int64;
			else if (v.GetType() == typeof(ulong)) return DbType.UInt64;
			else if (v.GetType() == typeof(float)) return DbType.Single;
			else if (v.GetType() == typeof(double)) return DbType.Double;
			else if (v.GetType() == typeof(bool)) return DbType.Boolean;
			return System.Data.DbType.Object;
		}



		public static IDbCommand Select(IDbConnection conn, string query, Utils.IRecord values = null)
		{
			var cmd = Command(conn, null, query, values);
			return cmd;
		}

		public static IDbCommand Command(IDbConnection conn, IDbTransaction tran, string query, Utils.IRecord values = null, string fields = null, string excluded = null)
		{
			var cmd = conn.CreateCommand();
			cmd.CommandType = System.Data.CommandType.Text;
			cmd.CommandText = query;
			cmd.Transaction = tran;
			if (values != null)
			{
				// Names are split on commas and spaces, so "a, b" yields a and b. A key becomes a
				// parameter only if it is in fields (when given) and not in excluded (when given).
				var flds = fields == null ? null : fields.Split(new string[]{",", " "}, StringSplitOptions.RemoveEmptyEntries);
				var excl = excluded == null ? null : excluded.Split(new string[]{",", " "}, StringSplitOptions.RemoveEmptyEntries);
	        	foreach(var key in values.keys())
				{
					if (flds != null && !flds.Contains(key))
					{
						continue;
					}
					if (excl != null && excl.Contains(key))
					{
						continue;
					}
					// Each parameter is named after the record key with no @ prefix, so key id
					// becomes parameter id.
					AddParam(cmd, key, values.@get(key));
				};
			}
			return cmd;
		}


		public static IDbCommand Command(IDbConnection conn, string query, IDbTransaction tran, params object[] data)
		{
			Utils.Record rec = new Utils.Record();
			// Arguments are read as name, value, name, value. An empty or odd-length list leaves
			// the record empty and the command gets no parameters. A name that is not a string is
			// passed as null.
			if (data != null && data.Length > 0 && data.Length % 2 == 0)
			{
				for(int i=0; i<data.Length; i+=2)
				{
					rec[data[i] as string] = data[i+1];
				}
			}
			return Command(conn, tran, query, rec);
		}

		public static IDbCommand InsertCommand(IDbConnection conn, IDbTransaction tran, string table, Utils.IRecord values, bool returnId = true, string fields = null, string excluded = null)
		{
			List<string> flds = new List<string>();
			var excl = excluded == null ? null : excluded.Split(new string[]{",", " "}, StringSplitOptions.RemoveEmptyEntries);

			// Columns come from fields when it is given, otherwise from every record key, and then
			// excluded names are removed. For example, keys id,name,age with excluded "id" give
			// columns name,age.
			if (fields != null) flds.AddRange(fields.Split(new string[]{",", " "}, StringSplitOptions.RemoveEmptyEntries));
			else flds.AddRange(values.keys());

			if (excl != null)
			{
				foreach(var ex in excl) flds.Remove(ex);
			}

			var sql = InsertSql(table, flds.ToArray(), returnId);
			// The same fields and excluded lists filter the parameters, so they line up with the
			// column list.
			return Command(conn, tran, sql, values,  fields, excluded);
		}

		public static string InsertSql(string table, string fields, bool returnId = true)
		{
			var a = fields.Split(new string[]{",", " "}, StringSplitOptions.RemoveEmptyEntries);
			return InsertSql(table, a, returnId);
		}

		public static string InsertSql(string table, string[] fields, bool returnId = true)
		{
			List<string> flds = new List<string>();
			List<string> pars = new List<string>();
			var sql = "INSERT INTO {0}({1}) values({2});";
			// With returnId the text appends SELECT LAST_INSERT_ID(), so the command's result set
			// holds the new auto-increment id.
			if (returnId) sql += " SELECT LAST_INSERT_ID(); ";
			foreach(var f in fields)
			{
				flds.Add(f);
				pars.Add("@"+f);
			}
			// Example: table t with fields a,b gives INSERT INTO t(a,b) values(@a,@b); names are
			// inserted as given, unquoted.
			sql = String.Format(sql, table, String.Join(",", flds), String.Join(",", pars) );
			return sql;
		}
		

		public static  IDbCommand AddParam(IDbCommand cmd, string name, object value)
		{
			// Any failure while building the parameter is logged and swallowed, and the command is
			// returned without that parameter.
			try
			{
				var par = cmd.CreateParameter();
				par.DbType = getDBType(value);
				par.Value = value;
				// A DTime is stored as its Value, while DbType stays DateTime from getDBType.
				if (value != null && value.GetType() == typeof(DTime)) par.Value = (value as DTime).Value;
				par.ParameterName = name;
				cmd.Parameters.Add(par);
			}
			catch(Exception ex)
			{
				Utils.Logger.Trace(ex.Message);
			}
			return cmd;
		}


		public bool Disconnected
		{
			get
			{
				// A null conn_ counts as disconnected, so the first Open or Connect creates the
				// connection.
				return conn_ == null || conn_.State == ConnectionState.Broken || conn_.State == ConnectionState.Closed;
			}
			
		}
		public bool Connecting
		{
			get
			{
				return conn_ != null && conn_.State == ConnectionState.Connecting;
			}
		}

		public void Close()
		{
			if (conn_ != null)
			{
				conn_.Close();
				conn_ = null;
			}
		}

		public IDbConnection Open
		{
			get
			{
				// Callers block on the mutex, then poll every 100 ms while the cached connection
				// reports Connecting. A connection in any other usable state is returned as is.
				mut.WaitOne();
				Utils.Logger.Trace(Connecting ? "connecting" : "");
				while (Connecting)
				{
					System.Threading.Thread.Sleep(100);
				}
				if (conn_ != null) Utils.Logger.Trace(conn_.State.ToString());
				if (Disconnected)
				{
					Utils.Logger.Trace("Disconnected");
					conn_ = Connection;
					// On failure this overload shows the message in a message box and leaves conn_
					// holding the closed connection, so the next call creates a new one.
					OpenConnection(conn_);
				}
				mut.ReleaseMutex();
				return conn_;
			}
		}
		
		public IDbConnection Connect(ref string err)
		{
			mut.WaitOne();
			Utils.Logger.Trace(Connecting ? "connecting" : "");
			while (Connecting)
			{
				System.Threading.Thread.Sleep(100);
			}
			if (conn_ != null) Utils.Logger.Trace(conn_.State.ToString());
			if (Disconnected)
			{
				Utils.Logger.Trace("Disconnected");
				conn_ = Connection;
				// Unlike Open, a failed open clears conn_ and returns null, with the message in
				// err.
				if (!OpenConnection(conn_, ref err)) conn_ = null;
			}
			mut.ReleaseMutex();
			return conn_;
		}


		public IDbTransaction Transaction
		{
			get
			{
				// Each read starts a new transaction on the cached connection without opening it.
				// It yields null until Open or Connect has produced a usable connection.
				return BeginTransaction(conn_);
			}
		}

		public static bool OpenConnection(IDbConnection conn, ref string err)
		{
			try
			{
				conn.Open();
				return true;
			}
			catch(Exception ex)
			{
				Utils.Logger.Log(ex.Message);
				err = ex.Message;
			}
			return false;
		}

		public static void OpenConnection(IDbConnection conn)
		{
			try
			{
				conn.Open();
			}
			catch(Exception ex)
			{
				Utils.Logger.Log(ex.Message);
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}
		}

		public static IDbTransaction BeginTransaction(IDbConnection conn)
		{
			// A null, broken or closed connection yields null instead of throwing, so callers must
			// check the result.
			if (conn == null || conn.State == ConnectionState.Broken || conn.State == ConnectionState.Closed)
			{
				return null;
			}
			else return conn.BeginTransaction();
		}
	}

	
	public class MSAccessDatabase: database
	{
		public string path_ = null;
		
		public MSAccessDatabase() {}
		public MSAccessDatabase(string path)
		{
			path_ = path;
		}

		public override IDbConnection Connection
        {
			get
			{
				return CreateConnection(path_);
			}
		}
		


		public static OleDbConnection CreateConnection(string path)
		{
			// The data source is the given path appended to this provider prefix.
			string str = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=";
			OleDbConnection conn = new OleDbConnection(str+path);
			return conn;
		}

		
	}

	public class MySqlDatabase: database
	{
		public string DataBase = null;
		public string Server = null;
		public string User = null;
		public string Password = null;
		public uint? Port = null;
		
		public MySqlDatabase() {}

		public MySqlDatabase(string server, string database, string user, string password, uint? port)
		{
			Server = server;
			DataBase = database;
			User = user;
			Password = password;
			Port = port;
		}

		/// <summary>
		/// Copies every setting except the database name into a new instance. The copy has its own
		/// conn_ and mutex, so it opens its own connection.
		/// </summary>
		public MySqlDatabase Change(string database)
		{
			var db = new MySqlDatabase();
			db.Server = Server;
			db.User = User;
			db.DataBase = database;
			db.Password = Password;
			db.Port = Port;
			return db;
		}

		

		public override IDbConnection Connection
        {
			get
			{
				var conn = CreateConnection(Server, DataBase, User, Password, Port);
				return conn;
			}
		}

		static string ConnectionString(string server, string database, string user, string password, uint? port)
		{
			var builder = new MySqlConnectionStringBuilder();
			builder.Server = server;
			builder.UserID = user;
			builder.Database = database;
			builder.Password = password;
			if (port.HasValue) builder.Port = port.Value;
			// A copy of the string with the password blanked is traced, while the full string is
			// returned for the connection.
			var logged = new MySqlConnectionStringBuilder(builder.ConnectionString);
			logged.Password = "";
			Utils.Logger.Trace(logged.ConnectionString);
			return builder.ConnectionString;
		}


		public static MySqlConnection CreateConnection(string str)
		{
			MySqlConnection conn = new MySqlConnection(str);
			return conn;
		}

		public static MySqlConnection CreateConnection(string server, string database, string user, string password, uint? port)
		{
			MySqlConnection conn = new MySqlConnection(ConnectionString(server, database, user, password, port));
			return conn;
		}

		/// <summary>
		/// Binds the query to conn with no parameters and no transaction.
		/// </summary>
		public static MySqlCommand Command(MySqlConnection conn, string query)
		{
			MySqlCommand cmd = new MySqlCommand(query, conn);
			return cmd;
		}


	}
}
