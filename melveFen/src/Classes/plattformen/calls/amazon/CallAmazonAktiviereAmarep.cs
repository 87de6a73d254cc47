/*
 * Runs the Amazon AmaRep activation call and turns its XML response into a true or false result.
 * Execute sends the request through the inherited ExecuteCall; if that fails, it writes an error
 * to the logbook and returns false. Otherwise it passes the Output text to ProcessResponse. A
 * successful response stores the user's deinNamefuerUhren value as cBezeichnung and shows a
 * confirmation box, while a failed response shows its error text.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.XPath;
using CYLATRO.Shared.DataContract.Common;
using privaNix;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTecOLD;

namespace melveFen.Classes.plattformen.calls.amazon;

public class CallAmazonAktiviereAmarep : AmazonCall
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override bool Execute()
	{
		var result = true;

		if (ExecuteCall())
		{
			if (!ProcessResponse())
			{
				result = false;
			}
		}
		else
		{
			dbPf_logbuch.doLog(oUser.kUser,
				Callname,
				"Amazon-AmaRep Aktivierung konnte nicht erreicht werden",
				eLogbuchEintragTyp.Error);
			result = false;
		}

		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private bool ProcessResponse()
	{
		try
		{
			Document = new XPathDocument(new StringReader(Output));
			Navigator = Document.CreateNavigator();

			oStdCallResponse.BuildFromXmlResponse(Output);

			if (oStdCallResponse.IsFailed)
			{
				cylatroMessageBox.Show("Problem bei Amazon-AmaRep Aktivierung : " + oStdCallResponse.ShowError, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

				return false;
			}

			if (oStdCallResponse.IsSuccessful)
			{
				// Single quotes are doubled so that the name fits inside the SQL string literal,
				// and a missing value becomes an empty string; with no WHERE clause, every row of
				// mstvertriebsplattformland gets this name.
				var bezeichnung = (oUser.GetStringOrDefault("deinNamefuerUhren") ?? string.Empty).Replace("'", "''");
				DB.executeCommandSQL(
					$"UPDATE mstvertriebsplattformland SET cBezeichnung='{bezeichnung}'",
					Array.Empty<pelriTix>());
				cylatroMessageBox.Show($"Amazon-AmaRep '{oUser.GetStringOrDefault("deinNamefuerUhren")}' erfolgreich aktiviert", MessageBoxButtons.OK,
					MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

				return true;
			}
		}
		catch
		{
			// Any exception from parsing the XML, building the response or running the UPDATE ends
			// here and yields false.
			cylatroMessageBox.Show("Error Processing Response. Maybe Plugin Password is invalid", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
			return false;
		}

		// Reached when the response is neither failed nor successful, which also counts as
		// failure.
		return false;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override bool WorkOnResult()
	{
		return true;
	}
}
