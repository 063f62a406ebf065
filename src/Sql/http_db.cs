/*
 * Runs SQL through an HTTP endpoint instead of a direct connection. Each call wraps a query, table
 * insert, update or upsert in a SqlCommand, serialises the batch to JSON, encrypts it with
 * Crypto3DES and posts it as form fields. The reply is a JSON SqlResult whose RESULT, decrypted
 * with the same key, holds one SqlResult per command; those inner results are read without
 * decryption. Exec sends a single command through ExecBatch and expects exactly one result back.
 * The public helpers differ only in the TextType and ReturnType they request.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Utils;

namespace sql
{
	public class http_db
	{
		Crypto3DES crypt_;
		string url_ = null;
		string prefixe_ = null;

		public http_db(string url, string key8, string prefixe = null)
		{
			url_ = url;
			prefixe_ = prefixe;
			crypt_ = new Crypto3DES(key8);
		}

		public http_db() {}

		static Record prep_rec(Record rec)
		{
			if (rec == null) return null;
			Record r = new Record();
			foreach(string k in rec.Keys)
			{
				object o = rec.get(k);
				if (o != null && o.GetType() == typeof(DTime))
				{
					r.set(k, (o as DTime).Value);
				}
				else
				{
					r.set(k, o);
				}
			}
			return r;
		}

		public bool Exec(SqlCommand cmd, ref string err, bool transaction = false)
		{
			SqlResult rslt;
			return Exec(cmd, out rslt, ref err, transaction);
		}

		public bool Exec(SqlCommand cmd, out SqlResult result, ref string err, bool transaction = false)
		{
			result = null;
			var lst = new List<SqlResult>();
			var cmds = new List<SqlCommand>();
			cmds.Add(cmd);
			var ok = ExecBatch(cmds.ToArray(), transaction, out lst, ref err);
			if (ok)
			{
				// An OK batch must return exactly one result for the one command sent; otherwise
				// false is returned and err keeps the message set by ExecBatch.
				if (lst == null || lst.Count != 1) return false;
				result = lst[0];
				// The outcome then comes from the inner result's own OK and MSG.
				ok = result.OK;
				err = result.MSG;
			}
			return ok;
		}
		
		public bool ExecBatch(SqlCommand[] commands, bool transaction, out List<SqlResult> result, ref string err)
		{
			result = null;
			// Empty input is rejected before any network call.
			if (commands == null || commands.Length == 0) { err = "Wrong command list"; return false; }
			var resp = "";
			// A transactional batch adds the form pair transaction=TRUE. A failed post and a null
			// response both report "Wrong response".
			if ( (transaction ? 
				postJSON(commands, "exec", ref resp, "transaction", "TRUE")
				: postJSON(commands, "exec", ref resp) )
				 == false || resp == null) {err = "Wrong response"; return false;}
			SqlResult rslt = JsonConvert.DeserializeObject<SqlResult>(resp);
			if (rslt == null) {err = "wrong type of response"; return false;}
			err = rslt.MSG;
			if (rslt.OK)
			{
				// The outer RESULT is decrypted with crypt_ and parsed as a list of per-command
				// SqlResult objects.
				return rslt.ToObjects(out result, ref err, crypt_);
			}
			return false;
		}


		bool postJSON(object o, string act, ref string resp, params string[] pp)
		{
			string json = JsonConvert.SerializeObject(o);
			string code64 = crypt_.Encrypt3DES(json);
			// Form fields go as alternating names and values, with json carrying the encrypted
			// payload, followed by any extra pairs from pp.
			var lst = new List<string>(new string[]{"module", "kdcsql", "act", act, "json", code64});
			if (pp != null && pp.Length > 0) lst.AddRange(pp);
			return Http.postForm(url_, ref resp, lst.ToArray());
		}
		
		public bool LoadRecords<T>(string query, ref string err, List<T> result) where T:IRecord, new()
		{
			return this.LoadRecords<T>(query, (Record)null, ref err, result);
		}

		public bool LoadRecords<T>(string query, Record values, ref string err, List<T> result) where T:IRecord, new()
		{
			// ReturnType.array pairs with ToRecords, which reads RESULT as rows of values and
			// FIELDS as column names.
			SqlCommand cmd = new SqlCommand(SqlCommand.TextType.query, query, values, SqlCommand.ReturnType.array);
			SqlResult rslt = null;
			var ok = Exec(cmd, out rslt, ref err);
			// The inner result is read without crypt, so its RESULT and FIELDS are parsed as plain
			// JSON.
			if (ok) ok = rslt.ToRecords(result, ref err);
			return ok;
		}
		
		public bool SelectObjects<T>(string query, ref string err, List<T> result)
		{
			return this.SelectObjects<T>(query, (Record)null, ref err, result);
		}

		public bool SelectObjects<T>(string query, Record values, ref string err, List<T> result)
		{
			// ReturnType.assoc pairs with ToObjects, which deserialises RESULT as a JSON list of
			// T. Rows are appended to result only on success.
			SqlCommand cmd = new SqlCommand(SqlCommand.TextType.query, query, values, SqlCommand.ReturnType.assoc);
			SqlResult rslt = null;
			var ok = Exec(cmd, out rslt, ref err);
			List<T> rows = null;
			if (ok) ok = rslt.ToObjects(out rows, ref err);
			if (ok && rows != null && result != null) result.AddRange(rows);
			return ok;
		}


		public bool Execute(string query, Record values, ref string err, bool transaction = false)
		{
			SqlCommand cmd = new SqlCommand(SqlCommand.TextType.query, query, values, SqlCommand.ReturnType.none);
			return Exec(cmd, ref err, transaction);
		}

		public bool Update(string table, Record values,  ref string err, string keyField = "id")
		{
			// keyField is sent as key_field alongside the record values.
			SqlCommand cmd = new SqlCommand(SqlCommand.TextType.table_update, table, values, SqlCommand.ReturnType.none);
			cmd.key_field = keyField;
			return Exec(cmd, ref err);
		}

		public bool Insert(string table, Record values, ref string err, ref uint id)
		{
			SqlCommand cmd = new SqlCommand(SqlCommand.TextType.table_insert, table, values, SqlCommand.ReturnType.none);
			// return_type is overwritten with id after construction so that rslt.ID carries the
			// new row id. On failure the caller's id is left unchanged.
			cmd.return_type = SqlCommand.ReturnType.id.ToString();
			SqlResult rslt = null;
			var ok = Exec(cmd, out rslt, ref err);
			if (ok)
			{
				id = rslt.ID;
			}
			return ok;
		}


		public bool InsertUpdate(string table, Record values, ref string err, string insert, string update)
		{
			SqlCommand cmd = new SqlCommand(SqlCommand.TextType.table_insertupdate, table, values, SqlCommand.ReturnType.none);
			// Both field lists are sent unchanged as insert_fields and update_fields.
			cmd.insert_fields = insert;
			cmd.update_fields = update;
			return Exec(cmd, ref err);
		}


		/// <summary>
		/// Json.NET serialises these public fields by name, and the enums are stored as their
		/// string names. Renaming a field or an enum member therefore changes the JSON sent.
		/// </summary>
		public class SqlCommand
		{
			public enum TextType
			{
				query,
				table_insert,
				table_update,
				table_insertupdate,
				proc
			}

			public enum ReturnType
			{
				none,
				assoc,
				array,
				id
			}

			public SqlCommand(string txt, Record values, ReturnType returns = ReturnType.none):this(TextType.query, txt, values, returns) {}

			public string text = null;
			public Record vals = null;
			public string text_type = TextType.query.ToString();
			public string return_type = ReturnType.none.ToString();
			public string insert_fields = null;
			public string update_fields = null;
			public string key_field = null;			
			
			public SqlCommand(TextType type, string txt, Record values, ReturnType returns = ReturnType.none)
			{
				text_type = type.ToString();
				text = txt;
				vals = values;
				return_type = returns.ToString();
			}

		}


		public class SqlResult
		{
			public bool OK;
			public string RESULT;
			public string MSG;
			public string FIELDS;
			public uint ID = 0;
			public SqlResult() {}

			/// <summary>
			/// result starts as an empty list, so callers get a list even on failure. A decryption
			/// or JSON exception sets err and returns false; OK false returns false without
			/// touching err.
			/// </summary>
			public bool ToObjects<T>(out List<T> result, ref string err, Crypto3DES crypt = null)
			{
				result = new List<T>();
				if (OK)
				{
					try
					{
						string rslt = crypt != null ? crypt.Decrypt3DES(RESULT):RESULT;
						result = JsonConvert.DeserializeObject<List<T>>(rslt);
					}
					catch(Exception ex)
					{
						 err = ex.Message;
						return false;
					}
					return true;
				}
				else return false;
			}

			/// <summary>
			/// Values are set by column position. For example, FIELDS ["id","name"] with row
			/// [3,"x"] sets id=3 and name=x. A row shorter than FIELDS throws, and the message goes
			/// to err, but rows added before it stay in result.
			/// </summary>
			public bool ToRecords<T>(List<T> result, ref string err, Crypto3DES crypt = null) where T:IRecord, new()
			{
				if (OK)
				{
					try
					{
						string rslt = crypt != null ? crypt.Decrypt3DES(RESULT):RESULT;
						string f = crypt != null ? crypt.Decrypt3DES(FIELDS):FIELDS;
						var rows = JsonConvert.DeserializeObject<List<List<object>>> (rslt);
						var flds = JsonConvert.DeserializeObject<List<string>>(f);
						foreach(var row in rows)
						{
							T v = new T();
							for(var i = 0; i < flds.Count; i++)
							{
								v.set(flds[i], row[i]);
							}
							result.Add(v);
						}
					}
					catch(Exception ex)
					{
						err = ex.Message;
						return false;
					}
					return true;
				}
				else return false;
			}



		}		


	}
}
