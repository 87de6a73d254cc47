/*
 * Base for one database upgrade step. A subclass supplies the version number, the version text
 * and, through fillList, the SQL statements, and the base runs them. update executes each
 * statement on its own behind a progress bar, reports and counts failures, and then records the
 * new version. updateTransaction runs all of them in one transaction and records the version only
 * if every statement succeeds.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using privaNix;
using talteNor;
using prireTec;
using prireTec.classes.solsaTec;
using lormeDor;
using lormeDor.Extensions;
using System.Windows.Forms;
using System.Transactions;
namespace melveFen.Classes.SQLUpdater
{
	public abstract class SqlUpdaterVersion
	{
		/// <summary>
		/// Filled by fillList at the start of each run and never cleared here.
		/// </summary>
		protected List<string> lSQLs = new List<string>();
		protected abstract string cVersion
		{
			get;
		}

		public abstract int Version
		{
			get;
		}

		protected abstract bool fillList();

		public int update(cylatroVersion oVersion)
		{
			int _result = 0;
			fillList();
			cylatroProgressbar.show(string.Format("Update auf Version {0}", oVersion.cVersion), "CYLATRO-Wawi wird aktualisiert. Bitte diesen Vorgang nicht unterbrechen.", false, false, "");
			int i = 0;
			using (List<string>.Enumerator enumerator = lSQLs.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					string current = enumerator.Current;
					i++;
					// The percent uses integer division, so statement 3 of 8 gives 300 / 8 = 37.
					// With an empty list the loop body never runs, so there is no division by
					// zero.
					cylatroProgressbar.tellProgress(i * 100 / lSQLs.Count, i + " / " + lSQLs.Count);
					try
					{
						DB.executeLongRunningCommandSQL(current);
					}
					catch (Exception execptionSql)
					{
						_result++;
						execptionSql.AddDebugInformation("SQL-Updater von Version", oVersion.cVersion);
						cylatroErrorHandler.Show(execptionSql);
					}
				}
			}
			// Reached even when statements failed, so the stored version moves forward anyway; the
			// return value is the number of failed statements.
			oVersion.cVersion = this.cVersion;
			oVersion.updateInDB();
			cylatroProgressbar.close();
			return _result;
		}

		public int updateTransaction(cylatroVersion oVersion)
		{
			fillList();
			CommittableTransaction commitTransaction;
			using (SqlConnection connection = new SqlConnection(DB.conString))
			{
				SqlCommand command = null;
				connection.Open();
				commitTransaction = new CommittableTransaction();
				// Enlisting ties every command on this connection to the transaction, so Rollback
				// undoes all statements of the step.
				connection.EnlistTransaction(commitTransaction);
				try
				{
					command = new SqlCommand
					{
						Connection = connection
					};
					foreach (string _sQLStatement in lSQLs)
					{
						command.CommandText = _sQLStatement;
						command.ExecuteNonQuery();
					}
					oVersion.cVersion = this.cVersion;
					oVersion.updateInDB();
					commitTransaction.Commit();
				}
				catch (Exception ex)
				{
					// Any exception, including one from updateInDB, rolls back, shows the message
					// and returns 1; success returns 0.
					commitTransaction.Rollback();
					cylatroMessageBox.Show(string.Format("Update auf Version {0} konnte nicht durchgeführt werden. Es trat folgender Fehler auf: {1}", (object) this.cVersion, (object) ex.Message), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
					return 1;
				}
				finally
				{
					if (command != null)
						command.Dispose();
					commitTransaction.Dispose();
				}
			}
			return 0;
		}
	}
}
