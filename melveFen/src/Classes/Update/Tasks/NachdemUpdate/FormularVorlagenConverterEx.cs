/*
 * Converts the old VLG2 design templates into the VLG3 output-template tables in one pass. A
 * single SQL batch first empties tAusgabeVorlage and then removes association, kind, language and
 * set rows that are left without children. After that, every VLG2 template is read and imported
 * through a List & Label based importer. The importer writes to the same connection that ran the
 * cleanup. Because the old rows are deleted first, a repeated run rebuilds the templates rather
 * than adding a second copy of each.
 */
using System;
using evrilix.Reporting;
using CYLATRO.Ausgabe.ListAndLabel;
using CYLATRO.Ausgabe.Vorlagen.Repositories;
using CYLATRO.Ausgabe.Vorlagen.Repositories.Vlg2;
using melveFen.Classes.Update.Interface;
using prireTec;
using prireTec.Attributes;
using CYLATRO.Database;
using System.Linq;
using CYLATRO.Ausgabe.Vorlagen.Repositories.Interfaces;
using lanvaFen.Attributes;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
	/// <summary>
	/// Converts VLG2 formulars into VLG3 format and stores them into database.
	/// </summary>
	public class FormularVorlagenConverterEx : IPostVersionedUpdateTask
	{
		public int Sort { get; }

		public Version StartVersion => new Version(1, 4, 3, 0);

		public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
		{
			// The number of templates is not known at this point, so -1 is passed in place of a
			// percentage.
			updateProgress?.SetProgress(-1, "Konvertiere Designvorlagen...");

			using (var connection = new DatabaseConnection(DB.ConnectionFactory(), true))
			{
				// The deletes run from child to parent. Each later statement looks for rows that
				// lost their children in an earlier one, so changing the order leaves orphans
				// behind. The batch ends with the null, the default token and 7200 passed as the
				// remaining arguments.
				connection.SqlConnection.ExecuteNonQuery(
					@"
delete from tAusgabeVorlage

delete tAusgabeVorlageDokumenteAssoc
from Ausgabe.tAusgabeVorlageDokumenteAssoc (nolock)
join Ausgabe.tAusgabeVorlagenartDokumenteAssoc (nolock) on Ausgabe.tAusgabeVorlageDokumenteAssoc.kAusgabeVorlagenartDokumenteAssoc = Ausgabe.tAusgabeVorlagenartDokumenteAssoc.kAusgabeVorlagenartDokumenteAssoc
join Ausgabe.tAusgabeVorlagenart (nolock) on Ausgabe.tAusgabeVorlagenartDokumenteAssoc.kAusgabeVorlagenart = Ausgabe.tAusgabeVorlagenart.kAusgabeVorlagenart
join Ausgabe.tAusgabeVorlageSet (nolock) on Ausgabe.tAusgabeVorlagenart.kAusgabeVorlageSet = Ausgabe.tAusgabeVorlageSet.kAusgabeVorlageSet
where Ausgabe.tAusgabeVorlageDokumenteAssoc.kAusgabeVorlage is null

delete Ausgabe.tAusgabeVorlagenartDokumenteAssoc
from Ausgabe.tAusgabeVorlagenartDokumenteAssoc (nolock)
join Ausgabe.tAusgabeVorlagenart (nolock) on Ausgabe.tAusgabeVorlagenartDokumenteAssoc.kAusgabeVorlagenart = Ausgabe.tAusgabeVorlagenart.kAusgabeVorlagenart
join Ausgabe.tAusgabeVorlageSet (nolock) on Ausgabe.tAusgabeVorlagenart.kAusgabeVorlageSet = Ausgabe.tAusgabeVorlageSet.kAusgabeVorlageSet
left join Ausgabe.tAusgabeVorlageDokumenteAssoc (nolock)  on  Ausgabe.tAusgabeVorlagenartDokumenteAssoc.kAusgabeVorlagenartDokumenteAssoc = Ausgabe.tAusgabeVorlageDokumenteAssoc.kAusgabeVorlagenartDokumenteAssoc
where Ausgabe.tAusgabeVorlageDokumenteAssoc.kAusgabeVorlagenartDokumenteAssoc is null

delete Ausgabe.tAusgabeVorlagenart
from Ausgabe.tAusgabeVorlagenart (nolock)
join Ausgabe.tAusgabeVorlageSet (nolock) on Ausgabe.tAusgabeVorlagenart.kAusgabeVorlageSet = Ausgabe.tAusgabeVorlageSet.kAusgabeVorlageSet
left join Ausgabe.tAusgabeVorlagenartDokumenteAssoc (nolock) on  Ausgabe.tAusgabeVorlagenart.kAusgabeVorlagenart = Ausgabe.tAusgabeVorlagenartDokumenteAssoc.kAusgabeVorlagenart
where Ausgabe.tAusgabeVorlagenartDokumenteAssoc.kAusgabeVorlagenart is null

delete Ausgabe.tAusgabeVorlageSetLanguageAssoc
from Ausgabe.tAusgabeVorlageSetLanguageAssoc (nolock)
join Ausgabe.tAusgabeVorlageSet (nolock)  on Ausgabe.tAusgabeVorlageSetLanguageAssoc.kAusgabeVorlageSet = Ausgabe.tAusgabeVorlageSet.kAusgabeVorlageSet
left join Ausgabe.tAusgabeVorlagenart (nolock) on Ausgabe.tAusgabeVorlageSet.kAusgabeVorlageSet = Ausgabe.tAusgabeVorlagenart.kAusgabeVorlageSet
where Ausgabe.tAusgabeVorlagenart.kAusgabeVorlageSet is null

delete Ausgabe.tAusgabeVorlageSetLanguageAssoc
from Ausgabe.tAusgabeVorlageSetLanguageAssoc (nolock)
join Ausgabe.tAusgabeVorlageSet (nolock)  on Ausgabe.tAusgabeVorlageSetLanguageAssoc.kAusgabeVorlageSet = Ausgabe.tAusgabeVorlageSet.kAusgabeVorlageSet
join Ausgabe.tAusgabeVorlagenart (nolock) on Ausgabe.tAusgabeVorlageSet.kAusgabeVorlageSet = Ausgabe.tAusgabeVorlagenart.kAusgabeVorlageSet
left join Ausgabe.tAusgabeVorlagenartDokumenteAssoc (nolock)  on    Ausgabe.tAusgabeVorlagenart.kAusgabeVorlagenart = Ausgabe.tAusgabeVorlagenartDokumenteAssoc.kAusgabeVorlagenart
where Ausgabe.tAusgabeVorlagenartDokumenteAssoc.kAusgabeVorlagenart is null

delete Ausgabe.tAusgabeVorlageSet
from Ausgabe.tAusgabeVorlageSet (nolock)
left join Ausgabe.tAusgabeVorlageSetLanguageAssoc (nolock) on Ausgabe.tAusgabeVorlageSetLanguageAssoc.kAusgabeVorlageSet = tAusgabeVorlageSet.kAusgabeVorlageSet
where Ausgabe.tAusgabeVorlageSetLanguageAssoc.kAusgabeVorlageSet is null

delete Ausgabe.tAusgabeVorlagenart
from Ausgabe.tAusgabeVorlageSet (nolock)
join Ausgabe.tAusgabeVorlagenart (nolock) on Ausgabe.tAusgabeVorlageSet.kAusgabeVorlageSet = Ausgabe.tAusgabeVorlagenart.kAusgabeVorlageSet
left join Ausgabe.tAusgabeVorlagenartDokumenteAssoc (nolock)  on Ausgabe.tAusgabeVorlagenart.kAusgabeVorlagenart = Ausgabe.tAusgabeVorlagenartDokumenteAssoc.kAusgabeVorlagenart
where Ausgabe.tAusgabeVorlagenartDokumenteAssoc.kAusgabeVorlagenart is null

delete Ausgabe.tAusgabeVorlageSet
from Ausgabe.tAusgabeVorlageSet
join Ausgabe.tAusgabeVorlageSetLanguageAssoc (nolock) on Ausgabe.tAusgabeVorlageSetLanguageAssoc.kAusgabeVorlageSet = Ausgabe.tAusgabeVorlageSet.kAusgabeVorlageSet
join Ausgabe.tAusgabeVorlagenart (nolock) on Ausgabe.tAusgabeVorlageSet.kAusgabeVorlageSet = Ausgabe.tAusgabeVorlagenart.kAusgabeVorlageSet
left join Ausgabe.tAusgabeVorlagenartDokumenteAssoc (nolock) on Ausgabe.tAusgabeVorlagenart.kAusgabeVorlagenart = Ausgabe.tAusgabeVorlagenartDokumenteAssoc.kAusgabeVorlagenart
where Ausgabe.tAusgabeVorlagenartDokumenteAssoc.kAusgabeVorlagenartDokumenteAssoc is null
",
					null,
					default(CancellationToken),
					7200);

				// The VLG3 repository is bound to this connection, so imported templates are
				// written inside the same using scope as the cleanup.
				IVorlageRepository vlg3Repo = RepositoryFactory.Instance.CreateVlg3DatabaseRepository(connection);

				// One List & Label instance serves every import and is disposed after the loop.
				using (ListLabel list = ListLabelEngine.CreateInstance())
				{
					// The VLG2 source is read from the raw SqlConnection of the same connection
					// object.
					IVlg2ConversionRepository vlg2Repo = RepositoryFactory.Instance.CreateVlg2DatabaseConverstionRepository(connection.SqlConnection);
					Vlg2VorlageImportService importService = new Vlg2VorlageImportService(new ListLabelRepositoryImporter(list, vlg3Repo,false));
					foreach (Vlg2VorlageData vlg2Vorlage in vlg2Repo.FindAll())
					{
						// The progress text names the template being imported; the value stays -1.
						updateProgress?.SetProgress(-1, "Importiere " + vlg2Vorlage.Name + " Designs...");

						// The dummy design object is only used for its runtime type, whose
						// attributes give the default parameters.
						var dummyObj = vlg2Vorlage.Vorlagensettyp.AusgabeElementFactory.GetDummyDesignObjekt(connection);
						// Attributes are also collected from base types. ToDictionary throws if
						// two attributes name the same standard parameter.
						var defaultParamters =
							AttributesHelper.GetCustomAttributes<AusgabeDefaultParameterAttribute>(dummyObj.GetType(), true)
							.ToDictionary(
										key => key.AusgabeStandardParameter,
										value => value.Fullname);
						// Each template gets its own map from standard parameter to full name.
						importService.Import(vlg2Vorlage, defaultParamters);
					}
				}
			}
		}
	}
}
