// Stand-in for the maker's runtime (namespace gDataAccess): no registry serves it, so this holds
// only the data access that the site's pages and providers use, over SQLite.
using System;
using System.Configuration;
using System.Data;
using System.Globalization;
using COMPONENTS.Data;
using Mono.Data.Sqlite;

namespace gDataAccess
{
	/// <summary>
	/// Access to the database whose connection string has the given name. Values go into the SQL
	/// as parameters @p0, @p1, ... in the order given.
	/// </summary>
	public class Dao
	{
		private const string DateFormat = "yyyy-MM-dd HH:mm:ss";
		private readonly string connectionString;

		public Dao(string DatabaseName)
		{
			connectionString = ConfigurationManager.ConnectionStrings[DatabaseName].ConnectionString;
		}

		/// <summary>
		/// Quotes a column name, for example NOME becomes "NOME".
		/// </summary>
		public string PoeColAspas(string Name)
		{
			return "\"" + Name.Replace("\"", "\"\"") + "\"";
		}

		/// <summary>
		/// Turns text typed by the user into a SQL literal of the given type. Numbers and dates are
		/// read in the current culture; text that does not read as the type gives NULL.
		/// </summary>
		public string ToSql(string Text, FieldType Type)
		{
			long number;
			double real;
			DateTime date;
			bool flag;
			switch (Type)
			{
				case FieldType.String:
				case FieldType.Memo:
					return "'" + Text.Replace("'", "''") + "'";
				case FieldType.Integer:
				case FieldType.Long:
					if (long.TryParse(Text, NumberStyles.Integer, CultureInfo.CurrentCulture, out number)) return number.ToString(CultureInfo.InvariantCulture);
					break;
				case FieldType.Float:
					if (double.TryParse(Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out real)) return real.ToString("R", CultureInfo.InvariantCulture);
					break;
				case FieldType.DateTime:
					if (DateTime.TryParse(Text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date)) return "'" + date.ToString(DateFormat, CultureInfo.InvariantCulture) + "'";
					break;
				case FieldType.Boolean:
					if (bool.TryParse(Text, out flag)) return flag ? "1" : "0";
					break;
			}
			return "NULL";
		}

		public DataTable Select(string Sql, params object[] Values)
		{
			using (SqliteConnection connection = Open())
			using (SqliteCommand command = CreateCommand(connection, Sql, Values))
			{
				DataTable table = new DataTable();
				new SqliteDataAdapter(command).Fill(table);
				return table;
			}
		}

		public int Execute(string Sql, params object[] Values)
		{
			using (SqliteConnection connection = Open())
			using (SqliteCommand command = CreateCommand(connection, Sql, Values))
			{
				return command.ExecuteNonQuery();
			}
		}

		private SqliteConnection Open()
		{
			SqliteConnection connection = new SqliteConnection(connectionString);
			connection.Open();
			return connection;
		}

		private static SqliteCommand CreateCommand(SqliteConnection Connection, string Sql, object[] Values)
		{
			SqliteCommand command = Connection.CreateCommand();
			command.CommandText = Sql;
			for (int i = 0; i < Values.Length; i++)
			{
				// Dates are stored as text in the same form that ToSql writes, so filters compare them.
				object value = Values[i] is DateTime ? ((DateTime)Values[i]).ToString(DateFormat, CultureInfo.InvariantCulture) : Values[i];
				command.Parameters.AddWithValue("@p" + i, value ?? DBNull.Value);
			}
			return command;
		}
	}
}
