using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DoSQL
{
	public partial class Console : System.Windows.Forms.Form
	{
		RichTextBox Editeur;
        private IContainer components = null;
        private Panel panHaut;
        private CheckBox Connecter;
        private ContextMenuStrip Insertion;
        private ToolStripMenuItem iTables;
        private ToolStripMenuItem iTablesInfo;
        private ToolStripMenuItem iTable;
        private ToolStripMenuItem iTableInfo;
        private ToolStripMenuItem iTableCréer;
        private ToolStripMenuItem iTableSupprimer;
        private ToolStripMenuItem iTableRenommer;
        private ToolStripMenuItem iColonne;
        private ToolStripMenuItem iColonneAjouter;
        private ToolStripMenuItem iColonneRenommer;
        private ToolStripMenuItem iColonneModifier;
        private ToolStripMenuItem iColonneSupprimer;
        private ToolStripMenuItem MenuUndo;
        private ComboBox Connexion;
        private ToolStripMenuItem iFrequentes;
        private ToolStripMenuItem iFreq1;
        private ToolStripMenuItem iFreq2;
        private ToolStripMenuItem iFreq3;
        private ToolStripMenuItem iFreq4;
        private ToolStripMenuItem iFreq5;
        private ToolStripMenuItem iCountRecords;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Console));
            this.panHaut = new System.Windows.Forms.Panel();
            this.Connexion = new System.Windows.Forms.ComboBox();
            this.Connecter = new System.Windows.Forms.CheckBox();
            this.Insertion = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.iTables = new System.Windows.Forms.ToolStripMenuItem();
            this.iTablesInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.iCountRecords = new System.Windows.Forms.ToolStripMenuItem();
            this.iTable = new System.Windows.Forms.ToolStripMenuItem();
            this.iTableInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.iTableCréer = new System.Windows.Forms.ToolStripMenuItem();
            this.iTableSupprimer = new System.Windows.Forms.ToolStripMenuItem();
            this.iTableRenommer = new System.Windows.Forms.ToolStripMenuItem();
            this.iColonne = new System.Windows.Forms.ToolStripMenuItem();
            this.iColonneAjouter = new System.Windows.Forms.ToolStripMenuItem();
            this.iColonneRenommer = new System.Windows.Forms.ToolStripMenuItem();
            this.iColonneModifier = new System.Windows.Forms.ToolStripMenuItem();
            this.iColonneSupprimer = new System.Windows.Forms.ToolStripMenuItem();
            this.iFrequentes = new System.Windows.Forms.ToolStripMenuItem();
            this.iFreq1 = new System.Windows.Forms.ToolStripMenuItem();
            this.iFreq2 = new System.Windows.Forms.ToolStripMenuItem();
            this.iFreq3 = new System.Windows.Forms.ToolStripMenuItem();
            this.iFreq4 = new System.Windows.Forms.ToolStripMenuItem();
            this.iFreq5 = new System.Windows.Forms.ToolStripMenuItem();
            this.Editeur = new System.Windows.Forms.RichTextBox();
            this.panHaut.SuspendLayout();
            this.Insertion.SuspendLayout();
            this.SuspendLayout();
            // 
            // panHaut
            // 
            this.panHaut.Controls.Add(this.Connexion);
            this.panHaut.Controls.Add(this.Connecter);
            this.panHaut.Dock = System.Windows.Forms.DockStyle.Top;
            this.panHaut.Location = new System.Drawing.Point(0, 0);
            this.panHaut.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.panHaut.Name = "panHaut";
            this.panHaut.Size = new System.Drawing.Size(622, 22);
            this.panHaut.TabIndex = 1;
            // 
            // Connexion
            // 
            this.Connexion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Connexion.DropDownHeight = 262;
            this.Connexion.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Connexion.FormattingEnabled = true;
            this.Connexion.IntegralHeight = false;
            this.Connexion.Location = new System.Drawing.Point(85, 0);
            this.Connexion.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Connexion.Name = "Connexion";
            this.Connexion.Size = new System.Drawing.Size(537, 21);
            this.Connexion.TabIndex = 3;
            this.Connexion.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Connexion_TAprès);
            this.Connexion.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.Connexion_TAvant);
            // 
            // Connecter
            // 
            this.Connecter.AutoSize = true;
            this.Connecter.Dock = System.Windows.Forms.DockStyle.Left;
            this.Connecter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Connecter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Connecter.Location = new System.Drawing.Point(0, 0);
            this.Connecter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Connecter.Name = "Connecter";
            this.Connecter.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.Connecter.Size = new System.Drawing.Size(85, 22);
            this.Connecter.TabIndex = 2;
            this.Connecter.Text = "Connexion";
            this.Connecter.UseVisualStyleBackColor = true;
            this.Connecter.CheckedChanged += new System.EventHandler(this.Connecter_Coché);
            // 
            // Insertion
            // 
            this.Insertion.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuUndo,
            this.iTables,
            this.iTable,
            this.iColonne,
            this.iFrequentes});
            this.Insertion.Name = "Insertion";
            this.Insertion.Size = new System.Drawing.Size(201, 114);
            // 
            // MenuUndo
            // 
            this.MenuUndo.Name = "MenuUndo";
            this.MenuUndo.Size = new System.Drawing.Size(200, 22);
            this.MenuUndo.Text = "Undo";
            this.MenuUndo.Click += new System.EventHandler(this.MenuInsère);
            // 
            // iTables
            // 
            this.iTables.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.iTables.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iTablesInfo,
            this.iCountRecords});
            this.iTables.Name = "iTables";
            this.iTables.Size = new System.Drawing.Size(200, 22);
            this.iTables.Text = "Tables";
            // 
            // iTablesInfo
            // 
            this.iTablesInfo.Name = "iTablesInfo";
            this.iTablesInfo.Size = new System.Drawing.Size(162, 22);
            this.iTablesInfo.Text = "Info";
            this.iTablesInfo.Click += new System.EventHandler(this.MenuInsère);
            // 
            // iCountRecords
            // 
            this.iCountRecords.Name = "iCountRecords";
            this.iCountRecords.Size = new System.Drawing.Size(162, 22);
            this.iCountRecords.Text = "Count Records";
            this.iCountRecords.Click += new System.EventHandler(this.MenuInsère);
            // 
            // iTable
            // 
            this.iTable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.iTable.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iTableInfo,
            this.iTableCréer,
            this.iTableSupprimer,
            this.iTableRenommer});
            this.iTable.Name = "iTable";
            this.iTable.Size = new System.Drawing.Size(200, 22);
            this.iTable.Text = "Table";
            // 
            // iTableInfo
            // 
            this.iTableInfo.Name = "iTableInfo";
            this.iTableInfo.Size = new System.Drawing.Size(140, 22);
            this.iTableInfo.Text = "Info";
            this.iTableInfo.Click += new System.EventHandler(this.MenuInsère);
            // 
            // iTableCréer
            // 
            this.iTableCréer.Name = "iTableCréer";
            this.iTableCréer.Size = new System.Drawing.Size(140, 22);
            this.iTableCréer.Text = "Créer";
            this.iTableCréer.Click += new System.EventHandler(this.MenuInsère);
            // 
            // iTableSupprimer
            // 
            this.iTableSupprimer.Name = "iTableSupprimer";
            this.iTableSupprimer.Size = new System.Drawing.Size(140, 22);
            this.iTableSupprimer.Text = "Supprimer";
            this.iTableSupprimer.Click += new System.EventHandler(this.MenuInsère);
            // 
            // iTableRenommer
            // 
            this.iTableRenommer.Name = "iTableRenommer";
            this.iTableRenommer.Size = new System.Drawing.Size(140, 22);
            this.iTableRenommer.Text = "Renommer";
            this.iTableRenommer.Click += new System.EventHandler(this.MenuInsère);
            // 
            // iColonne
            // 
            this.iColonne.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iColonneAjouter,
            this.iColonneRenommer,
            this.iColonneModifier,
            this.iColonneSupprimer});
            this.iColonne.Name = "iColonne";
            this.iColonne.Size = new System.Drawing.Size(200, 22);
            this.iColonne.Text = "Colonne";
            // 
            // iColonneAjouter
            // 
            this.iColonneAjouter.Name = "iColonneAjouter";
            this.iColonneAjouter.Size = new System.Drawing.Size(140, 22);
            this.iColonneAjouter.Text = "Ajouter";
            this.iColonneAjouter.Click += new System.EventHandler(this.MenuInsère);
            // 
            // iColonneRenommer
            // 
            this.iColonneRenommer.Name = "iColonneRenommer";
            this.iColonneRenommer.Size = new System.Drawing.Size(140, 22);
            this.iColonneRenommer.Text = "Renommer";
            this.iColonneRenommer.Click += new System.EventHandler(this.MenuInsère);
            // 
            // iColonneModifier
            // 
            this.iColonneModifier.Name = "iColonneModifier";
            this.iColonneModifier.Size = new System.Drawing.Size(140, 22);
            this.iColonneModifier.Text = "Modifier";
            this.iColonneModifier.Click += new System.EventHandler(this.MenuInsère);
            // 
            // iColonneSupprimer
            // 
            this.iColonneSupprimer.Name = "iColonneSupprimer";
            this.iColonneSupprimer.Size = new System.Drawing.Size(140, 22);
            this.iColonneSupprimer.Text = "Supprimer";
            this.iColonneSupprimer.Click += new System.EventHandler(this.MenuInsère);
            // 
            // iFrequentes
            // 
            this.iFrequentes.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iFreq1,
            this.iFreq2,
            this.iFreq3,
            this.iFreq4,
            this.iFreq5});
            this.iFrequentes.Name = "iFrequentes";
            this.iFrequentes.Size = new System.Drawing.Size(200, 22);
            this.iFrequentes.Text = "Requettes fréquentes";
            // 
            // iFreq1
            // 
            this.iFreq1.Name = "iFreq1";
            this.iFreq1.Size = new System.Drawing.Size(199, 22);
            this.iFreq1.Text = "Eléments de FDS (FR)";
            this.iFreq1.Click += new System.EventHandler(this.MenuInsère);
            // 
            // iFreq2
            // 
            this.iFreq2.Name = "iFreq2";
            this.iFreq2.Size = new System.Drawing.Size(199, 22);
            this.iFreq2.Text = "Textes les plus longs";
            this.iFreq2.Click += new System.EventHandler(this.MenuInsère);
            // 
            // iFreq3
            // 
            this.iFreq3.Name = "iFreq3";
            this.iFreq3.Size = new System.Drawing.Size(199, 22);
            this.iFreq3.Text = "ROLES par SMA.Id";
            this.iFreq3.Click += new System.EventHandler(this.MenuInsère);
            // 
            // iFreq4
            // 
            this.iFreq4.Name = "iFreq4";
            this.iFreq4.Size = new System.Drawing.Size(199, 22);
            this.iFreq4.Text = "PRICE par Name";
            this.iFreq4.Click += new System.EventHandler(this.MenuInsère);
            // 
            // iFreq5
            // 
            this.iFreq5.Name = "iFreq5";
            this.iFreq5.Size = new System.Drawing.Size(199, 22);
            this.iFreq5.Text = "SMAC Insert person";
            this.iFreq5.Click += new System.EventHandler(this.MenuInsère);
            // 
            // Editeur
            // 
            this.Editeur.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Editeur.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Editeur.Location = new System.Drawing.Point(0, 22);
            this.Editeur.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Editeur.MaxLength = 0;
            this.Editeur.Name = "Editeur";
            this.Editeur.Size = new System.Drawing.Size(622, 265);
            this.Editeur.TabIndex = 5;
            this.Editeur.Text = "";
            this.Editeur.WordWrap = false;
            this.Editeur.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Editeur_KeyDown);
            this.Editeur.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Editeur_KeyUp);
            this.Editeur.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Editeur_MouseDown);
            // 
            // Console
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(622, 287);
            this.Controls.Add(this.Editeur);
            this.Controls.Add(this.panHaut);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "Console";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "DoSQL";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Fermeture);
            this.Load += new System.EventHandler(this.Console_Load);
            this.ResizeEnd += new System.EventHandler(this.Console_Retaillé);
            this.Resize += new System.EventHandler(this.Console_Retaille);
            this.panHaut.ResumeLayout(false);
            this.panHaut.PerformLayout();
            this.Insertion.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion
	}
}
