/*
 * Runs parameterised SQL on a fresh connection per call. select turns each result row into a
 * Hashtable of column name to raw value, and executeCommit runs one statement inside a transaction
 * and returns the affected row count. getDbString turns those raw values into text.
 */
using System;
using System.Collections;
using System.Configuration;
using Npgsql;

namespace hmscommon
{
	/// <summary>
	/// データベース(PostgreSQL)のユーティリティ
	/// 接続文字列は設定ファイルの connectionStrings "torrelio" です。
	/// </summary>
	public class DbUtil
	{
		/// <summary>SQLを実行し、行(列名→値)の一覧を返します。</summary>
		public static ArrayList select(string sql, Hashtable param)
		{
			ArrayList list = new ArrayList();
			using (NpgsqlConnection conn = open())
			using (NpgsqlDataReader reader = createCommand(conn, sql, param).ExecuteReader()) {
				while (reader.Read()) {
					Hashtable row = new Hashtable();
					for (int i = 0; i < reader.FieldCount; i++) {
						// Values stay as the reader returns them, DBNull included; if a column
						// name repeats, the row keeps the last value.
						row[reader.GetName(i)] = reader.GetValue(i);
					}
					list.Add(row);
				}
			}
			return list;
		}

		/// <summary>SQLをトランザクション内で実行し、コミットします。</summary>
		public static int executeCommit(string sql, Hashtable param)
		{
			using (NpgsqlConnection conn = open())
			using (NpgsqlTransaction tran = conn.BeginTransaction()) {
				// If execution throws, Commit is never reached and the exception leaves the
				// method.
				int count = createCommand(conn, sql, param).ExecuteNonQuery();
				tran.Commit();
				return count;
			}
		}

		/// <summary>DBの値の文字列(null、DBNull は "")</summary>
		public static string getDbString(object value)
		{
			return (value == null || value is DBNull) ? "" : value.ToString();
		}

		private static NpgsqlConnection open()
		{
			NpgsqlConnection conn = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["torrelio"].ConnectionString);
			conn.Open();
			return conn;
		}

		private static NpgsqlCommand createCommand(NpgsqlConnection conn, string sql, Hashtable param)
		{
			NpgsqlCommand cmd = new NpgsqlCommand(sql, conn);
			foreach (DictionaryEntry p in param) {
				// Each Hashtable key becomes the parameter name that matches @key in the SQL, and
				// a null value is sent as DBNull.
				cmd.Parameters.AddWithValue((string)p.Key, p.Value ?? DBNull.Value);
			}
			return cmd;
		}
	}
}
