/*
 * Upgrade step to version 0.9.9893, number 99893. It redefines the stock-per-article-per-warehouse
 * view, replaces a column on ebay_item, removes duplicate ttext rows and rebuilds ttext with kText
 * as an identity primary key. The statements run in list order, and the ttext statements depend on
 * running in exactly this sequence.
 */
using prireTec;
using privaNix;
namespace melveFen.Classes.SQLUpdater.Versionen
{
	internal class Version099893 : SqlUpdaterVersion
	{
		public override int Version
		{
			get
			{
				return 99893;
			}
		}

		protected override string cVersion
		{
			get
			{
				return "0.9.9893";
			}
		}

		protected override bool fillList()
		{
			// The view unions three kinds of row. Parent articles get the summed stock of their
			// child articles per warehouse. Bill-of-materials articles get the floored smallest
			// stock-to-required ratio over their components in that warehouse: components needing
			// 2 and 1 with stock 7 and 5 give MIN(3.5, 5) = 3.5, floored to 3. This holds only
			// when that warehouse has stock for every component with cLagerAktiv = 'Y'; otherwise
			// the value is 0. Articles with kStueckliste = 0 and nIstVater = 0 get their summed
			// storage-place stock.
			base.lSQLs.Add("\r\nALTER VIEW [dbo].[vLagerbestandProLager] AS\r\n--\r\n-- Copyright (C) 2013 CYLATRO\r\n-- Datum 30.04.2013\r\n-- Version 04\r\n--\r\n-- Varkombi\r\n\tSELECT tartikel.kArtikel,\r\n\t\t   SUM(ISNULL(VaterBestand.fAnzahl, 0.0)) AS fBestand,\r\n\t\t   tWarenLagerPlatz.kWarenlager\r\n\tFROM tArtikel\r\n\tJOIN\r\n\t(\r\n\t\tSELECT SUM(ISNULL(tWarenLagerPlatzArtikel.fAnzahl, 0.0)) AS fAnzahl,\r\n\t\t\ttartikel.kVaterArtikel,\r\n\t\t\ttWarenLagerPlatzArtikel.kWarenlagerPlatz\r\n\t\tFROM tartikel\r\n\t\tJOIN tWarenLagerPlatzArtikel ON tWarenLagerPlatzArtikel.kArtikel = tartikel.kArtikel\r\n\t\tGROUP BY tartikel.kVaterArtikel, tWarenLagerPlatzArtikel.kWarenlagerPlatz\r\n\t) AS VaterBestand ON VaterBestand.kVaterArtikel = tartikel.kArtikel\r\n\tJOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = VaterBestand.kWarenlagerPlatz\r\n\tGROUP BY tartikel.kArtikel, tWarenLagerPlatz.kWarenlager\r\nUNION ALL\r\n-- Stückliste\r\nSELECT tArtikel.kArtikel,\r\n\tCase WHEN StuecklistenArtikel.fPositionen = Stueckliste.fPositionen THEN SUM(StuecklistenArtikel.fAnzahl) ELSE 0 END AS fBestand,\r\n\tStuecklistenArtikel.kWarenlager\r\nFROM tArtikel\r\nJOIN\r\n(\r\n\tSELECT tStueckliste.kStueckliste,\r\n\t\tCONVERT(decimal(14,4), FLOOR(MIN(jWarenLagerPlatzArtikel.fAnzahl / tStueckliste.fAnzahl))) AS fAnzahl,\t\t\t\r\n\t\tjWarenLagerPlatzArtikel.kWarenLager,\r\n\t\tCOUNT(jWarenLagerPlatzArtikel.kArtikel) AS fPositionen\r\n\tFROM tStueckliste\r\n\tJOIN\r\n\t(\r\n\t\tSELECT SUM(tWarenLagerPlatzArtikel.fAnzahl) AS fAnzahl,\r\n\t\t\ttWarenLagerPlatzArtikel.kArtikel,\r\n\t\t\ttWarenLagerPlatz.kWarenLager\r\n\t\tFROM tWarenLagerPlatzArtikel\r\n\t\tJOIN tartikel ON tartikel.kArtikel = tWarenLagerPlatzArtikel.kArtikel\r\n\t\tJOIN tWarenLagerPlatz ON tWarenLagerPlatzArtikel.kWarenLagerPlatz = tWarenLagerPlatz.kWarenLagerPlatz\r\n\t\tWHERE tartikel.cLagerAktiv = 'Y'\r\n\t\tGROUP BY tWarenLagerPlatzArtikel.kArtikel, tWarenLagerPlatz.kWarenLager\r\n\t) AS jWarenLagerPlatzArtikel ON tStueckliste.kArtikel = jWarenLagerPlatzArtikel.kArtikel\r\n\tGROUP BY tStueckliste.kStueckliste, jWarenLagerPlatzArtikel.kWarenLager\r\n) AS StuecklistenArtikel ON StuecklistenArtikel.kStueckliste = tArtikel.kStueckliste\r\nJOIN\r\n(\r\n\tSELECT tStueckliste.kStueckliste, COUNT(tStueckliste.kArtikel) AS fPositionen\t\r\n\tFROM tStueckliste\r\n\tJOIN tartikel ON tStueckliste.kArtikel = tartikel.kArtikel\r\n\tWHERE tartikel.cLagerAktiv = 'Y'\r\n\tGROUP BY tStueckliste.kStueckliste\r\n) AS Stueckliste ON tartikel.kStueckliste = Stueckliste.kStueckliste\r\nGROUP BY tArtikel.kArtikel, StuecklistenArtikel.kWarenlager, StuecklistenArtikel.fPositionen, Stueckliste.fPositionen\r\nUNION ALL\r\n-- Normale Artikel\r\n\tSELECT tArtikel.kArtikel,\r\n\t\t   SUM(tWarenLagerPlatzArtikel.fAnzahl) AS fBestand,\r\n\t\t   tWarenLagerPlatz.kWarenlager\r\n\tFROM tWarenLagerPlatzArtikel\r\n\tLEFT JOIN tArtikel ON tArtikel.kArtikel = tWarenLagerPlatzArtikel.kArtikel\r\n\tJOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tWarenLagerPlatzArtikel.kWarenlagerPlatz\r\n\tWHERE tartikel.kStueckliste = 0 AND tartikel.nIstVater = 0\r\n\tGROUP BY tArtikel.kArtikel, tWarenLagerPlatz.kWarenlager");
			// Dropping and re-adding the column means the old dSchwelleAutomatischEinstellen
			// values are not carried into the new nullable INT column.
			base.lSQLs.Add("\r\nALTER TABLE ebay_item DROP COLUMN dSchwelleAutomatischEinstellen\r\nALTER TABLE ebay_item ADD nSchwelleAutomatischEinstellen INT NULL\r\n");
			// Adds a temporary identity column so that rows sharing a kText can be told apart.
			base.lSQLs.Add("ALTER TABLE ttext ADD nID [bigint] NOT NULL IDENTITY;");
			// Keeps only the row with the highest nID for each kText, so kText is unique before it
			// becomes the primary key below.
			base.lSQLs.Add("DELETE FROM ttext WHERE nID IN\r\n(\r\n\tSELECT nID\r\n\tFROM ttext\r\n\tWHERE ttext.nID NOT IN\r\n\t(\r\n\t\tSELECT MAX(nID)\r\n\t\tFROM ttext\r\n\t\tGROUP BY kText\t\t\r\n\t)\r\n\tGROUP BY nID\t\r\n)");
			// Must be dropped before the copy below, because SELECT * there has to yield exactly
			// the seven listed columns.
			base.lSQLs.Add("ALTER TABLE ttext DROP COLUMN nID;");
			// Builds the new table, copies the rows with their existing kText values through
			// IDENTITY_INSERT, swaps the names with sp_rename and drops the old table; new rows
			// then get kText from the identity.
			base.lSQLs.Add("CREATE TABLE [dbo].tText_Tmp\r\n(\r\n\t[kText] [bigint] NOT NULL IDENTITY(1, 1),\r\n\t[cName] [varchar](255) NULL,\r\n\t[cText] [text] NULL,\r\n\t[nFontSize] [tinyint] NULL,\r\n\t[cFontName] [varchar](50) NULL,\r\n\t[cType] [char](1) NULL,\r\n\t[cAktiv] [char](1) NULL\r\n\tPRIMARY KEY CLUSTERED (kText)\r\n);\r\nSET IDENTITY_INSERT [dbo].tText_Tmp ON;\r\nINSERT INTO [dbo].tText_Tmp ([kText],[cName],[cText],[nFontSize],[cFontName],[cType],[cAktiv]) SELECT * FROM [dbo].tText;\r\nSET IDENTITY_INSERT [dbo].tText_Tmp OFF;\r\nEXEC sp_rename 'tText', 'tText_Alt';\r\nEXEC sp_rename 'tText_Tmp', 'tText';\r\nDROP TABLE [dbo].tText_Alt;");
			return true;
		}
	}
}
