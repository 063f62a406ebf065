/*
 * Loads query results into lists of IRecord objects, either through http_db or through a database
 * connection's data reader. The reader path uses a Factory with separate virtual methods for the
 * list, each row and each field, so a subclass can override one level. The shared default_factory
 * is used when no factory is passed.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace sql
{
	public static class select
	{
		public static bool LoadRecords<T>(http_db db, string query, List<T> results, ref string err) where T:Utils.IRecord, new()
		{
			return db.LoadRecords<T>(query, ref err, results);
		}


		public static bool LoadRecords<T>(database db, string query, List<T> results, ref string err, Factory factory = null) where T:Utils.IRecord, new()
		{
			IDbCommand cmd = database.Select(db.Open, query);
			return LoadRecords<T>(cmd, results, ref err, factory);
		}

		public static bool LoadRecords<T>(IDbCommand cmd, List<T> results, ref string err, Factory factory = null) where T:Utils.IRecord, new()
		{
			bool ok = true;
			Factory f = factory == null? default_factory:factory;
			try
			{
				// Exceptions here are logged but err is not set; failures while reading rows come
				// back through err instead.
				IDataReader rdr = cmd.ExecuteReader();
				ok = f.read_list(rdr, results, ref err);
			}
			catch(Exception ex)
			{
				ok = false;
				Utils.Logger.Log(ex.Message);
			}
			return ok;
		}


		

		static Factory default_factory = new Factory();

		public class Factory
		{
			public virtual bool read_field(IDataReader r, string field, Utils.IRecord rec, ref string err)
			{
				object value;
				try
				{
					// DBNull becomes null and DateTime values are wrapped in DTime, the reverse of
					// how AddParam unwraps DTime.
					value = r[field] == DBNull.Value ? null:r[field];
					if (value != null && value.GetType() == typeof(DateTime))
					{
						value = new DTime((DateTime)value);
					}
					rec.set(field, value);
					return true;
				}
				catch(Exception ex)
				{
					err = ex.Message;
				}
				return false;
			}
			
			public virtual bool read_fields(IDataReader r, Utils.IRecord rec, ref string err)
			{
				var ok = true;
				int n = r.FieldCount;
				for(int i=0; i<n; i++)
				{
					string field = r.GetName(i);
					ok = read_field(r, field, rec, ref err);
					// Reading stops at the first field that fails, leaving the record partly
					// filled.
					if (!ok)
					{
						break;
					}
				}
				return ok;
			}
			
		    public virtual bool read_list<T>(IDataReader reader, List<T> results, ref string err) where T:Utils.IRecord, new()
			{
				var ok = true;
				try
				{
				    while (reader.Read())
					{
						var v = new T();
						// A row that fails is dropped but reading continues, so the list may be
						// short while false is returned with the last error.
						if (read_fields(reader, v, ref err))
						{
							results.Add(v);
						}
						else
						{
							ok = false;
						}
				    }
					reader.Close();
					return ok;
				}
				catch(Exception ex)
				{
					err = ex.Message;
					reader.Close();
				}
				return false;
			}
			
		}

		
	}
}
