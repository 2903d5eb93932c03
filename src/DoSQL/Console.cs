/*
 * Hosts a SQL console in which the rich text box is both input and output: typed text after the
 * last "›" prompt runs over an OLE DB connection when Return is pressed, and results are appended
 * as tab-separated lines. Out appends every message, and an empty message writes a new prompt,
 * which Key_Execute later searches backward for. Opening a connection moves its string to the
 * front of the saved list, which the combo box mirrors index for index. LastPos records where each
 * run began so Key_Undo can cut its output away again.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DoSQL.Properties;

namespace DoSQL
{
	public partial class Console : Form
	{
		OleDbConnection DbC;
		Settings Config;
		/// <summary>
		/// One entry per executed command: the text length just before that command's output,
		/// popped by Key_Undo.
		/// </summary>
		Stack LastPos;
		/// <summary>
		/// Combo text captured before a key is handled, so Ctrl+Delete removes the entry that was
		/// shown before the keystroke.
		/// </summary>
		string LastCon = "";
		Zalmevan.DataDef datadef = new Zalmevan.DataDef();

		public Console(String[] args)
		{
			InitializeComponent();

			LastPos = new Stack();
			Config = Settings.Default;
			if (args.Length == 0)
				return;
			string arg = args[0];

			// A macro file holds the connection string on its first line and the SQL on the rest;
			// 7 is the length of "/macro:".
			if (arg.StartsWith("/macro:"))
			{
				Out(arg);
				arg = arg.Substring(7);
				if (!File.Exists(arg))
				{
					Out("FILE NOT FOUND");
					return;
				}
				String s = File.ReadAllText(arg);
				int idx = s.IndexOf("\r\n");
				// A first line shorter than two characters, or no line break at all (-1), cannot
				// hold a connection string.
				if (idx < 2)
				{
					Out("BAD FILE FORMAT");
					return;
				}
				String cs = s.Substring(0, idx);
				String sql = s.Substring(idx + 2);

				Cnx_Ouvrir(cs);
				Out("›" + sql);
				Exécuter(sql);
			}
		}

		void Console_Load(Object o, EventArgs e)
		{
			Cnx_Remplir();
			Location = Config.Position;
			Size = Config.Taille;
		}

		void Fermeture(Object o, FormClosingEventArgs e)
		{
			if (DbC != null)
			{
				DbC.Close();
				DbC = null;
			}

			Config.Position = Location;
			Config.Taille = Size;
			Config.Connexions = Config.Connexions;
			Config.Save();
		}

		void Connecter_Coché(Object o, EventArgs e)
		{
			if (Connecter.Checked) Cnx_Ouvrir(Connexion.Text);
			else Cnx_Fermer();
		}

		void Editeur_KeyDown(Object o, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				// Plain Return moves the caret to the end so the line break lands after the
				// command; Ctrl+Return inserts a line break in place, and KeyUp then does not
				// execute.
				case Keys.Return: if (!e.Control) { Editeur.SelectionStart = Editeur.Text.Length; return; } break;
				case Keys.V:
				case Keys.Insert:
					if (e.KeyCode == Keys.V && e.Modifiers == Keys.Control || e.KeyCode == Keys.Insert && e.Modifiers == Keys.Shift)
					{
						e.Handled = e.SuppressKeyPress = true;
						// Pasting as Unicode text drops any formatting from the clipboard.
						if (Clipboard.ContainsText()) Editeur.Paste(DataFormats.GetFormat(DataFormats.UnicodeText));
					}
					break;
			}
		}

		void Editeur_KeyUp(Object o, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Back: if (e.Control) { Key_Undo(); e.Handled = e.SuppressKeyPress = true; } break;
				case Keys.Return: if (!e.Control) Key_Execute(); break;
			}
		}

		void Connexion_TAvant(Object o, PreviewKeyDownEventArgs e)
		{
			LastCon = Connexion.Text;
		}

		void Connexion_TAprès(Object o, KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.Delete && MessageBox.Show("Remove connection string from list ?", "Please confirm...", MessageBoxButtons.OKCancel) == DialogResult.OK)
			{
				// The same index is removed from Config.Connexions, which relies on Cnx_Remplir
				// having filled the items in list order.
				for (int i = 0; i < Connexion.Items.Count; i++)
					if (LastCon == Connexion.Items[i].ToString())
					{
						Connexion.Items.RemoveAt(i);
						Config.Connexions.RemoveAt(i);
						break;
					}
				Cnx_Remplir();
				LastCon = "";
			}
		}

		void Console_Retaille(Object o, EventArgs e)
		{
			CheckBound();
		}

		void Console_Retaillé(Object o, EventArgs e)
		{
			CheckBound();
		}

		void MenuInsère(Object o, EventArgs e)
		{
			string s = "";
			switch ((o as ToolStripMenuItem).Name)
			{
				case "iTablesInfo": s = datadef.tablesInfo; break;
				case "iCountRecords": s = datadef.tablesCountRecords; break;
				case "iTableInfo": s = datadef.tableInfo; break;
				case "iTableCréer": s = datadef.tableCréer; break;
				case "iTableSupprimer": s = datadef.tableSupprimer; break;
				case "iTableRenommer": s = datadef.tableRenommer; break;
				case "iColonneAjouter": s = datadef.colAjouter; break;
				case "iColonneRenommer": s = datadef.colRenommer; break;
				case "iColonneModifier": s = datadef.colModifier; break;
				case "iColonneSupprimer": s = datadef.colSupprimer; break;
				case "MenuUndo": Key_Undo(); return;
				case "iFreq1": s = "select categorie, position as [#], elements.code, images.image, images.texte as [texte image], element.texte from elements\r\nleft join element on elements.code=element.code and element.traduction='FR'\r\nleft join images on elements.code=images.code\r\nwhere fds like '?%' order by categorie, position"; break;
				case "iFreq2": s = "select top 15 fds, categorie, traduction, sum(len( element.texte)) as caractères from elements\r\nleft join element on elements.code=element.code\r\ngroup by fds, categorie, traduction order by sum(len( element.texte)) desc"; break;
				case "iFreq3": s = "select * from role,person,sma where sma.id='?' and sma.id=role.sma and person.id=role.person"; break;
				case "iFreq4": s = "select * from price where name like '?'"; break;
				case "iFreq5": s = "set identity_insert person on; insert person (\r\nID,Firstname,Lastname,Phone,Email,Job,Speak,Currency,Preferences,Password,Granted,Company,Address,Zip,City,State,Country,Vat,Tag,Comment,Domain,IDCompany) values(\r\n?, '', '','','@dravenex-int.example','Technical support',0,'USD',0,'password',24,'DRAVENEX','1 Sample Road','00000','Sampleville','XX','USA','',null,'',2,23567)"; break;
			}
			// A '?' marks the spot to fill in: it ends up selected so typing replaces it. With 20
			// characters already in the editor and '?' at index 37 of the snippet, the selection
			// starts at 57 with length 1; without '?', the caret goes to the end of the inserted
			// text.
			int l = s.IndexOf('?');
			int lp = Editeur.Text.Length + (l > -1 ? l : s.Length);
			Editeur.AppendText(s);
			Editeur.SelectionStart = lp;
			Editeur.SelectionLength = l > -1 ? 1 : 0;
			Editeur.ScrollToCaret();
		}

		void Cnx_Remplir()
		{
			Connexion.Items.Clear();
			foreach (string s in Config.Connexions) Connexion.Items.Add(s);
			if (Connexion.Items.Count > 0) Connexion.SelectedItem = Connexion.Items[0];
		}

		void Cnx_Ouvrir(String cs)
		{
			try
			{
				DbC = new OleDbConnection(cs);
				DbC.Open();
				Out("\r\nConnecté à " + DbC.DataSource + ".");
				Out("");

				// Drops an earlier copy of the string before reinserting it at the front, so the
				// list stays most-recent-first with no duplicates and at most 100 entries.
				for (int i = 0; i < Connexion.Items.Count; i++)
					if (cs == Connexion.Items[i].ToString())
					{
						Connexion.Items.RemoveAt(i);
						Config.Connexions.RemoveAt(i);
						break;
					}
				Config.Connexions.Insert(0, cs);
				while (Config.Connexions.Count > 100) Config.Connexions.RemoveAt(100);
				Config.Connexions = Config.Connexions;
				Config.Save();
				Cnx_Remplir();

				Connexion.Enabled = false;
				Editeur.Enabled = true;
				Editeur.Focus();
				datadef.SetProvider(cs);
			}
			catch (Exception ex)
			{
				Out("\r\n" + ex.Message + "\r\n");
				Connecter.Checked = false;
				DbC = null;
				Connexion.Focus();
			}
		}

		void Cnx_Fermer()
		{
			if (DbC != null)
			{
				Out("\r\nDéconnecté de " + DbC.DataSource + ".\r\n");
				DbC.Close();
				DbC = null;
				Editeur.Enabled = false;
				Connexion.Enabled = true;
				Connexion.Focus();
			}
		}

		void Key_Undo()
		{
			// Keeps the text up to the pushed position plus one: if the text was 10 characters
			// long when the command ran, 8 was pushed and the first 9 characters remain, removing
			// the typed line break and all output after it.
			if (LastPos.Count > 0) Editeur.Text = Editeur.Text.Substring(0, (int)LastPos.Pop() + 1);
			Editeur.SelectionStart = Editeur.Text.Length;
		}

		void Key_Execute()
		{
			LastPos.Push(Editeur.Text.Length - 2);
			// The command starts after the last prompt before the caret; the final character, the
			// line break just typed, is left out.
			int l = Editeur.Text.LastIndexOf("›", Editeur.SelectionStart) + 1;
			Exécuter(Editeur.Text.Substring(l, Editeur.Text.Length - l - 1));
		}

		void Exécuter(String sql)
		{
			try
			{
				using (IDataReader dr = new OleDbCommand(sql, DbC).ExecuteReader())
				{
					do
					{
						// A result with no columns comes from a non-query statement;
						// RecordsAffected can be -1 there, so it is raised to 0. The continue
						// jumps to the NextResult check.
						if (dr.FieldCount == 0)
						{
							Out(Math.Max(dr.RecordsAffected, 0) + " ligne(s) modifiée(s).");
							continue;
						}
						// The array first holds the column names for the header row, then is
						// reused for each row's values.
						object[] ligne = new object[dr.FieldCount];
						for (int i = 0; i < ligne.Length; i++) ligne[i] = dr.GetName(i);
						Out(String.Join("\t", ligne));
						int n = 0;
						for (; dr.Read(); n++)
						{
							dr.GetValues(ligne);
							Out(String.Join("\t", ligne));
						}
						Out(n + " ligne(s).");
					} while (dr.NextResult());
				}
			}
			catch (Exception ex)
			{
				Out("\r\n" + ex.Message + "\r\n");
			}
			// The empty message ends every run, successful or not, with a fresh prompt.
			Out("");
		}

		void Out(string s)
		{
			Editeur.AppendText(s + "\r\n" + (s.Length == 0 ? "›" : ""));
			Editeur.SelectionStart = Editeur.Text.Length;
			Editeur.ScrollToCaret();
		}

		/// <summary>
		/// Keeps the window at least 200 by 100 and keeps part of it visible on the screen it
		/// overlaps most.
		/// </summary>
		void CheckBound()
		{
			if (WindowState != FormWindowState.Normal) return;
			if (Width < 200) Width = 200;
			if (Height < 100) Height = 100;

			// seek screen for max area
			Rectangle bw = new Rectangle(Location, Size);
			Screen best = Screen.PrimaryScreen;
			long area = 0;
			int bww = 0, bwh = 0;
			foreach (Screen s in Screen.AllScreens)
				if (s.Bounds.IntersectsWith(bw))
				{
					Rectangle inside = bw;
					inside.Intersect(s.Bounds);
					long sarea = inside.Width * inside.Height;
					if (sarea > area) { area = sarea; best = s; bww = inside.Width; bwh = inside.Height; }
				}

			// check minimal area
			if (bww < 20)
			{
				// Example: with the best screen's left edge at 0, Left at -300 and Width 200,
				// Right is -100, so Width becomes 320 and the right edge sits at 20.
				if (Right < best.Bounds.Left + 20) Width = best.Bounds.Left + 20 - Left;
				if (Left > best.Bounds.Right - 20) Left = best.Bounds.Right - 20;
			}
			if (bwh < 50)
			{
				if (Bottom < best.Bounds.Top + 50) Height = best.Bounds.Top + 50 - Top;
				if (Top > best.Bounds.Bottom - 50) Top = best.Bounds.Bottom - 50;
			}
		}

		// MENUS

		private void Editeur_MouseDown(object sender, MouseEventArgs e)
		{
			if (DbC != null && e.Button == MouseButtons.Right) Insertion.Show(Editeur, e.X, e.Y);
		}
	}
}
