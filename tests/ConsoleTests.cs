/*
 * Drives the Console form end to end, as a user would. Each test builds a fresh form with Start
 * and finds its controls by name. It fires the protected key and mouse handlers through reflection
 * and then checks the editor's text. Settings.Default is shared state that lasts between tests:
 * closing a form writes it, so tests that read it call Reload first. Tests that connect need a
 * PostgreSQL server at localhost with database, user and password all set to dosql.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DoSQL.Properties;
using Xunit;

namespace DoSQL.Tests
{
	// The form as Program.Main creates it, driven through its own controls and events.
	public class ConsoleTests : IDisposable
	{
		/// <summary>
		/// Provider only picks the SQL Server dialect for templates. Data Source becomes the host,
		/// with Initial Catalog, User ID and Password passed on as they are.
		/// </summary>
		const string CS = "Provider=SQLOLEDB;Data Source=localhost;Initial Catalog=dosql;User ID=dosql;Password=dosql";
		Console form;

		void Start(params string[] args)
		{
			// The previous form is closed first, so one test can start the program several times
			// and Dispose only has the last form left to close.
			Dispose();
			form = new Console(args);
			form.Show();
		}

		public void Dispose()
		{
			if (form != null) form.Close();
		}

		T Get<T>(string name) where T : Control
		{
			// Find searches nested controls too, and indexing the empty result throws if no
			// control has that name.
			return (T)form.Controls.Find(name, true)[0];
		}

		string Text { get { return Get<RichTextBox>("Editeur").Text; } }

		static void Raise(Control c, string on, Keys k)
		{
			// The key handlers are protected, so reflection calls them; this runs the form's
			// handlers without a real keystroke.
			typeof(Control).GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { new KeyEventArgs(k) });
		}

		// types after the prompt and presses Enter: the RichTextBox itself inserts the line break
		void Type(string sql)
		{
			RichTextBox ed = Get<RichTextBox>("Editeur");
			ed.AppendText(sql);
			Raise(ed, "OnKeyDown", Keys.Return);
			// The line break goes in between KeyDown and KeyUp, so the text holds the statement
			// and its \n before OnKeyUp fires, as the expected output below shows.
			ed.SelectedText = "\n";
			Raise(ed, "OnKeyUp", Keys.Return);
		}

		object Field(string name)
		{
			return typeof(Console).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		// right-clicks in the editor, then clicks the item if the menu opened
		bool Menu(string item)
		{
			Control ed = Get<RichTextBox>("Editeur");
			typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ed, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0) });
			// Insertion is the context menu. If it stays hidden, as it does before any connection,
			// nothing is clicked and the test gets false.
			if (!((ContextMenuStrip)Field("Insertion")).Visible) return false;
			((ToolStripMenuItem)Field(item)).PerformClick();
			return true;
		}

		void Connect(string cs)
		{
			Get<ComboBox>("Connexion").Text = cs;
			// Checking the box runs the connection attempt from its event, so callers read the
			// outcome right after this line.
			Get<CheckBox>("Connecter").Checked = true;
		}

		[Fact]
		public void Start_ShowsTheSavedPlaceAndConnections()
		{
			// These are set before Start so the new form reads them for its bounds.
			Settings.Default.Position = new Point(20, 30);
			Settings.Default.Taille = new Size(420, 320);
			Start();
			Assert.Equal(new Rectangle(20, 30, 420, 320), form.Bounds);
			ComboBox combo = Get<ComboBox>("Connexion");
			Assert.Equal(Settings.Default.Connexions.Cast<string>(), combo.Items.Cast<string>());
			Assert.Equal(0, combo.SelectedIndex);
		}

		[Fact]
		public void Connect_OpensAndSavesTheStringOrPrintsTheError()
		{
			// A unique Application Name makes a new string each run, so the check that it heads
			// the saved list cannot pass on an older entry.
			string cs = CS + ";Application Name=" + Guid.NewGuid();
			Start();
			Connect(cs);
			Assert.EndsWith("Connecté à localhost.\r\n\r\n›", Text);
			Assert.False(Get<ComboBox>("Connexion").Enabled);
			// Reload rereads the stored settings, which shows the string was saved and not just
			// held in memory.
			Settings.Default.Reload();
			Assert.Equal(cs, Settings.Default.Connexions[0]);
			Start();
			// With a wrong password, the server's own error is printed and the box goes back to
			// unchecked.
			Connect(CS.Replace("Password=dosql", "Password=wrong"));
			Assert.Contains("password authentication failed", Text);
			Assert.False(Get<CheckBox>("Connecter").Checked);
		}

		[Fact]
		public void Disconnect_PrintsItAndFreesTheCombo()
		{
			Start();
			Connect(CS);
			Get<CheckBox>("Connecter").Checked = false;
			Assert.EndsWith("Déconnecté de localhost.\r\n\r\n", Text);
			Assert.False(Get<RichTextBox>("Editeur").Enabled);
			Assert.True(Get<ComboBox>("Connexion").Enabled);
		}

		[Fact]
		public void Closing_SavesPositionSizeAndList()
		{
			// Reload drops changes that earlier tests made in memory, so the list read here is the
			// stored one.
			Settings.Default.Reload();
			Start();
			string[] list = Settings.Default.Connexions.Cast<string>().ToArray();
			form.Location = new Point(30, 40);
			form.Size = new Size(400, 300);
			form.Close();
			Settings.Default.Reload();
			Assert.Equal(new Point(30, 40), Settings.Default.Position);
			Assert.Equal(new Size(400, 300), Settings.Default.Taille);
			Assert.Equal(list, Settings.Default.Connexions.Cast<string>());
		}

		[Fact]
		public void Execute_ShowsRowsAndErrorsThenAPrompt()
		{
			Start();
			Connect(CS);
			Type("create temp table essai (id int, nom varchar(20)); insert into essai values (1, 'un'), (2, 'deux')");
			Type("select * from essai order by id");
			Type("drop table essai");
			// Rows are tab-separated and end in \r\n, followed by a row count, a blank line and
			// the next › prompt. The statement line ends with the \n that Type inserted.
			Assert.Contains("›select * from essai order by id\nid\tnom\r\n1\tun\r\n2\tdeux\r\n2 ligne(s).\r\n\r\n›drop table essai\n", Text);
			Type("selec");
			Assert.Contains("syntax error", Text);
			Assert.EndsWith("\r\n›", Text);
		}

		[Fact]
		public void Undo_CutsBackToTheLastStatement()
		{
			Start();
			Connect(CS);
			string before = Text;
			Type("select 1");
			// Ctrl+Backspace on key up removes the line break and the output after select 1,
			// leaving the earlier text plus the statement.
			Raise(Get<RichTextBox>("Editeur"), "OnKeyUp", Keys.Back | Keys.Control);
			Assert.Equal(before + "select 1", Text);
			// Enter with nothing appended runs select 1 again, and the menu's undo then cuts back
			// the same way.
			Type("");
			Assert.True(Menu("MenuUndo"));
			Assert.Equal(before + "select 1", Text);
		}

		[Fact]
		public void Templates_InsertTheDialectsTextWithTheFirstMarkSelected()
		{
			Start();
			Assert.False(Menu("iColonneModifier"));
			Connect(CS);
			Assert.True(Menu("iColonneModifier"));
			Assert.EndsWith("›alter table ? modify ? varchar2(10) not null", Text);
			RichTextBox ed = Get<RichTextBox>("Editeur");
			// The first ? is 32 characters from the end, since "? modify ? varchar2(10) not null"
			// is 32 characters long; it is selected so it can be typed over.
			Assert.Equal(Text.Length - 32, ed.SelectionStart);
			Assert.Equal("?", ed.SelectedText);
			Start();
			Connect(CS.Replace("SQLOLEDB", "MSDAORA"));
			Menu("iColonneModifier");
			// With MSDAORA the same item gives a template without "not null".
			Assert.EndsWith("›alter table ? modify ? varchar2(10)", Text);
			Menu("iCountRecords");
			// iCountRecords leaves the text unchanged here.
			Assert.EndsWith("›alter table ? modify ? varchar2(10)", Text);
		}

		[Fact]
		public void Paste_InsertsTheClipboardsText()
		{
			Start();
			RichTextBox ed = Get<RichTextBox>("Editeur");
			Clipboard.SetText("select 'collé'");
			Raise(ed, "OnKeyDown", Keys.V | Keys.Control);
			Assert.Equal("select 'collé'", Text);
			Raise(ed, "OnKeyDown", Keys.Insert | Keys.Shift);
			// Shift+Insert pastes a second copy right after the first.
			Assert.Equal("select 'collé'select 'collé'", Text);
		}

		[Fact]
		public void Resizing_KeepsAMinimumSizeOnTheScreen()
		{
			Start();
			form.Bounds = new Rectangle(5000, 5000, 50, 50);
			// A 50 by 50 request grows to the 200 by 100 minimum. The left edge is pulled back to
			// 20 pixels before the primary screen's right edge, so part of the form stays on
			// screen.
			Assert.Equal(new Size(200, 100), form.Size);
			Assert.Equal(Screen.PrimaryScreen.Bounds.Right - 20, form.Left);
		}

		[Fact]
		public void Macro_RunsTheFileOrNamesItsMistake()
		{
			string file = Path.GetTempFileName();
			// A macro file holds the connection string on its first line and the SQL after it. A
			// file with only the string gives BAD FILE FORMAT, and a missing file gives FILE NOT
			// FOUND.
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

		// a first start, without saved settings, of the program in a process of its own
		[Fact]
		public void Macro_SavesItsStringFirstOnAFirstStart()
		{
			string home = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()), file = Path.Combine(home, "macro.sql");
			Directory.CreateDirectory(home);
			File.WriteAllText(file, CS + "\r\nselect 1");
			ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DoSQL.exe") + "\" /macro:" + file);
			start.UseShellExecute = false;
			// XDG_DATA_HOME points the child's user.config into an empty folder, so it starts with
			// no saved settings and leaves this process's settings alone.
			start.EnvironmentVariables["XDG_DATA_HOME"] = home;
			string saved = "";
			using (Process p = Process.Start(start))
			{
				// The loop polls every 100 ms, up to 300 times (about 30 seconds), until a
				// complete file has been written; the process is then killed.
				for (int i = 0; i < 300 && !saved.Contains("</configuration>"); i++)
				{
					Thread.Sleep(100);
					foreach (string f in Directory.GetFiles(home, "user.config", SearchOption.AllDirectories)) saved = File.ReadAllText(f);
				}
				p.Kill();
			}
			Assert.Contains("<string>" + CS + "</string>", saved);
			// The first <string> in the file must be the macro's string, which means it heads the
			// saved list.
			Assert.Equal(saved.IndexOf("<string>"), saved.IndexOf("<string>" + CS + "</string>"));
			Directory.Delete(home, true);
		}
	}
}
