/*
 * Checks how DataDef, once SetProvider has read a connection string, picks the Oracle or the SQL
 * Server dialect and handles identifier delimiters: stripping them, adding them and keeping the
 * last part of a dotted name.
 */
using System.Reflection;
using Xunit;
using Zalmevan;

namespace DoSQL.Tests
{
	public class DataDefTests
	{
		static DataDef For(string connexion)
		{
			DataDef d = new DataDef();
			d.SetProvider(connexion);
			return d;
		}

		[Fact]
		public void IdentifierCalls_UseTheDialectsDelimiters()
		{
			DataDef d = For("Provider=SQLOLEDB;Data Source=localhost");
			Assert.Equal("t", d.StripDelimiters("[t]"));
			Assert.Equal("[t]", d.AddDelimiters("t"));
			Assert.Equal("[t]", d.LastID("dbo.t"));
			DataDef oracle = For("Provider=MSDAORA");
			// NormaliserSQL is not public, so reflection calls it; a double-quoted Oracle name
			// comes back unchanged.
			MethodInfo normaliser = typeof(DataDef).GetMethod("NormaliserSQL", BindingFlags.NonPublic | BindingFlags.Instance);
			Assert.Equal("\"S\".\"T\"", normaliser.Invoke(oracle, new object[] { "\"S\".\"T\"" }));
		}

		[Fact]
		public void SetProvider_PicksOracleForItsProvidersAndSqlServerOtherwise()
		{
			string oracle = "select TABLE_NAME, TABLESPACE_NAME from USER_TABLES", sql = "select * from information_schema.tables";
			Assert.Equal(oracle, For("Provider=MSDAORA;Data Source=x").tablesInfo);
			// Provider is found whatever its case, its position in the string, or a space before
			// it.
			Assert.Equal(oracle, For("data source=x;provider=OraOLEDB.Oracle").tablesInfo);
			Assert.Equal(oracle, For("Data Source=x; Provider=MSDAORA").tablesInfo);
			Assert.Equal("\"", For("Provider=MSDAORA").DelimiterS[1]);
			// Any other provider, such as SQLOLEDB.1, IBMDADB2 or none at all, falls back to SQL
			// Server.
			Assert.Equal(sql, For("Provider=SQLOLEDB.1;Data Source=x").tablesInfo);
			Assert.Equal(sql, For("Data Source=x").tablesInfo);
			Assert.Equal(sql, For("Provider=IBMDADB2;Data Source=x").tablesInfo);
		}

		[Fact]
		public void StripDelimiters_RemovesEveryPairAndNothingElse()
		{
			DataDef d = For("Provider=SQLOLEDB");
			Assert.Equal("t", d.StripDelimiters("[[t]]"));
			// An unmatched bracket stays, and a lone double quote is not a pair.
			Assert.Equal("[t", d.StripDelimiters("[t"));
			Assert.Equal("\"", For("Provider=MSDAORA").StripDelimiters("\""));
			// A DataDef without SetProvider strips nothing.
			Assert.Equal("[t]", new DataDef().StripDelimiters("[t]"));
		}

		[Fact]
		public void AddDelimiters_KeepsADelimitedName()
		{
			DataDef d = For("Provider=SQLOLEDB");
			Assert.Equal("[t]", d.AddDelimiters("[t]"));
			// "[t" has no closing bracket, so it counts as undelimited and gets a full pair.
			Assert.Equal("[[t]", d.AddDelimiters("[t"));
		}

		[Fact]
		public void LastID_KeepsTheLastDelimitedName()
		{
			Assert.Equal("[ma table]", For("Provider=SQLOLEDB").LastID("[dbo].[ma table]"));
			// The unquoted owner SCOTT is dropped, and only the quoted name is kept.
			Assert.Equal("\"T\"", For("Provider=MSDAORA").LastID("SCOTT.\"T\""));
		}
	}
}
