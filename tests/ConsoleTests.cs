using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DoSQL.Tests
{
	// The form as Program.Main creates it, driven through its own controls and events.
	public class ConsoleTests : IDisposable
	{
		const string CS = "Provider=SQLOLEDB;Data Source=localhost;Initial Catalog=dosql;User ID=dosql;Password=dosql";
		Console form;

		void Start(params string[] args)
		{
			if (form != null) form.Close();
			form = new Console(args);
			form.Show();
		}

		public void Dispose()
		{
			form.Close();
		}

		T Get<T>(string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}

		string Text { get { return Get<RichTextBox>("Editeur").Text; } }

		static void Raise(Control c, string on, Keys k)
		{
			typeof(Control).GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { new KeyEventArgs(k) });
		}

		// types after the prompt and presses Enter: the RichTextBox itself inserts the line break
		void Type(string sql)
		{
			RichTextBox ed = Get<RichTextBox>("Editeur");
			ed.AppendText(sql);
			Raise(ed, "OnKeyDown", Keys.Return);
			ed.SelectedText = "\n";
			Raise(ed, "OnKeyUp", Keys.Return);
		}

		void Connect(string cs)
		{
			Get<ComboBox>("Connexion").Text = cs;
			Get<CheckBox>("Connecter").Checked = true;
		}

		[Fact]
		public void Execute_ShowsRowsAndErrorsThenAPrompt()
		{
			Start();
			Connect(CS);
			Type("create temp table essai (id int, nom varchar(20)); insert into essai values (1, 'un'), (2, 'deux')");
			Type("select * from essai order by id");
			Type("drop table essai");
			Assert.Contains("›select * from essai order by id\nid\tnom\r\n1\tun\r\n2\tdeux\r\n2 ligne(s).\r\n\r\n›drop table essai\n", Text);
			Type("selec");
			Assert.Contains("syntax error", Text);
			Assert.EndsWith("\r\n›", Text);
		}

		[Fact]
		public void Macro_RunsTheFileOrNamesItsMistake()
		{
			string file = Path.GetTempFileName();
			File.WriteAllText(file, CS + "\r\nselect 'a' as x union all select 'b'");
			Start("/macro:" + file);
			Assert.Contains("Connecté à localhost.", Text);
			Assert.Contains("x\r\na\r\nb\r\n2 ligne(s).", Text);
			File.WriteAllText(file, CS);
			Start("/macro:" + file);
			Assert.EndsWith("BAD FILE FORMAT\r\n", Text);
			File.Delete(file);
			Start("/macro:" + file);
			Assert.EndsWith("FILE NOT FOUND\r\n", Text);
		}
	}
}
