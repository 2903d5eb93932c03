// Stand-in for the OLE DB providers, which exist only on Windows: compiled into DoSQL.exe
// elsewhere, in place of System.Data.OleDb, with only what DoSQL calls. Every connection is
// handed on to PostgreSQL through Npgsql: Data Source is the host, Initial Catalog the database,
// User ID and Password as they are. The Provider keyword does not choose the server here.
using System.Data.Common;
using Npgsql;

namespace System.Data.OleDb
{
	public class OleDbConnection
	{
		internal NpgsqlConnection Pg;
		string source = "";

		public OleDbConnection(string cs)
		{
			DbConnectionStringBuilder oledb = new DbConnectionStringBuilder();
			oledb.ConnectionString = cs;
			NpgsqlConnectionStringBuilder pg = new NpgsqlConnectionStringBuilder();
			object v;
			if (oledb.TryGetValue("Data Source", out v)) pg.Host = source = v.ToString();
			if (oledb.TryGetValue("Initial Catalog", out v)) pg.Database = v.ToString();
			if (oledb.TryGetValue("User ID", out v)) pg.Username = v.ToString();
			if (oledb.TryGetValue("Password", out v)) pg.Password = v.ToString();
			Pg = new NpgsqlConnection(pg.ConnectionString);
		}

		public string DataSource { get { return source; } }

		public void Open() { Pg.Open(); }

		public void Close() { Pg.Close(); }
	}

	public class OleDbCommand
	{
		NpgsqlCommand Pg;

		public OleDbCommand(string sql, OleDbConnection cnx)
		{
			Pg = new NpgsqlCommand(sql, cnx == null ? null : cnx.Pg);
		}

		/// <summary>
		/// Returns Npgsql's reader typed as DbDataReader, where System.Data.OleDb returns an
		/// OleDbDataReader.
		/// </summary>
		public DbDataReader ExecuteReader() { return Pg.ExecuteReader(); }
	}
}
