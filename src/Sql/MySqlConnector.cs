/*
 * Builds MySQL connections from stored server, database, user, password and optional port
 * settings, as the CreateConnection property of the Connector base. Each read of CreateConnection
 * runs the static helpers: one builds the connection string and the other wraps it in a new,
 * unopened MySqlConnection. The caller owns each connection and must open and dispose it.
 */
using System.Data;

using DBMapper.Service;
using MySql.Data.MySqlClient;

namespace sql
{
	public class MySqlConnector : Connector
	{
		
		public MySqlConnector() {}

		public MySqlConnector(string server, string database, string user, string password, uint? port)
		{
			Server = server;
			DataBase = database;
			User = user;
			Password = password;
			Port = port;
		}

		public string DataBase{get; set;}
		public string Server{get; set;}
		public string User{get; set;}
		public string Password{get; set;}
		public uint? Port{get; set;}

		public override IDbConnection CreateConnection { get
			{
				return Create(Server, DataBase, User, Password, Port);
			}
					
		}

		static string CreateConnectionString(string server, string database, string user, string password, uint? port)
		{
			var builder = new MySqlConnectionStringBuilder();
			builder.Server = server;
			builder.UserID = user;
			builder.Database = database;
			builder.Password = password;
			// Port is set only when given; otherwise the builder keeps its default port.
			if (port.HasValue) builder.Port = port.Value;
			return builder.ConnectionString;
		}

		static MySqlConnection Create(string server, string database, string user, string password, uint? port)
		{
			MySqlConnection conn = new MySqlConnection(CreateConnectionString(server, database, user, password, port));
			return conn;
		}
		
	}
}
