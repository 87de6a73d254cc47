namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using melveFen.Classes.Ausgabe;
using CYLATRO.Ausgabe.Entities.Report;
using prireTec;
using CYLATRO.Database;
using prireTec.Attributes;
using prireTec.classes.solsaTec;
using prireTec.Collections;
using prireTec.classes.Models;
using CYLATRO.Domain.Base;
using CYLATRO.Domain.Base.Collections;
using CYLATRO.Ausgabe;
using CYLATRO.Ausgabe.ListAndLabel;
using CYLATRO.Ausgabe.Vorlagen;
using CYLATRO.Ausgabe.Vorlagen.Repositories;
using CYLATRO.Ausgabe.Vorlagen.Repositories.Vlg2;
using CYLATRO.Ausgabe.Vorlagen.Repositories.Vlg3;
using CYLATRO.Ausgabe.Vorlagen.Standardvorlagen;
using CYLATRO.Ausgabe.Vorlagensets;
using CYLATRO.Ausgabe.Extensions;
using CYLATRO.Database.Entities.Report;
using CYLATRO.Database.Repositories;
using CYLATRO.Database.Repositories.Report;
using CYLATRO.Framework.Core.Tools.Attributes;
using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.Framework.Core.Tools.Serialization.Settings;
using CYLATRO.Shared;
using evrilix.Reporting;
using evrilix.Reporting.Repository;
using CYLATRO.Wawi.CoreConnector.Contracts.Ausgabe.Vorlagenverwaltung;
using CYLATRO.Ausgabe.Contracts;
using VorlagensetRepository = CYLATRO.Database.Repositories.Report.VorlagensetRepository;

/// <summary>
/// Data-Source for the TreeList of the Vorlagenverwaltung
/// </summary>
[HasSettings("Vorlagenverwaltung")]
public sealed class VorlagenverwaltungDataSource : NotificationObject, ICanSaveToDatabase, ISupportsChangeNotification, IDisposable, IVorlagenverwaltungDataSource
{
	#region IVorlagenverwaltungDataSource

	/// <inheritdoc />
	public IList<IVorlagenverwaltungVorlage> VorlagenMailenFuerUpdateTask => Vorlagensets
		.Where(item => item.VorlagenMailen != null)
		.SelectMany(item => item.VorlagenMailen!)
		.ToList<IVorlagenverwaltungVorlage>();

	/// <inheritdoc />
	public IList<IVorlagenverwaltungVorlageBaustein> VorlagenBausteineFuerUpdateTask => Bausteine
		.Where(item => !Vorlagensettyp.VorlagensetBelegeId.Contains(item.VorlageBaustein?.VorlagensettypId ?? 0))
		.ToList<IVorlagenverwaltungVorlageBaustein>();

	/// <inheritdoc />
	public IList<IVorlagenverwaltungVorlageBinaer> VorlagenBinearFuerPostUpdateTask => VorlagenBinaer
		.Where(item => !Vorlagensettyp.VorlagensetBelegeId.Contains(item.VorlageBinaer?.VorlagensettypId ?? 0))
		.ToList<IVorlagenverwaltungVorlageBinaer>();

	#endregion

	#region Members

	/// <summary>
	///	database connection
	/// </summary>
	private IDatabaseConnection _connection;

	/// <summary>
	///	lazy object loading the filter
	/// </summary>
	private Lazy<VorlagenverwaltungFilter> _filter;

	/// <summary>
	///	repository tracking list decorator for vlg3 data
	/// </summary>
	private RepositoryTrackingListDecorator _vorlagen;

	/// <summary>
	///	repository tracking list decorator for binär vlg3 data
	/// </summary>
	private RepositoryTrackingListDecoratorBinaer _vorlagenBinaer;

	/// <summary>
	///	repository tracking list decorator for baustein vlg3 data
	/// </summary>
	private RepositoryTrackingListDecoratorBaustein _bausteine;

	/// <summary>
	///	repository for vlg3 data
	/// </summary>
	private IVorlageRepository _vorlagenRepository;

	/// <summary>
	///	binär repository for vlg3 data
	/// </summary>
	private IVorlageBinaerRepository _vorlagenBinaerRepository;

	/// <summary>
	///	baustein repository for vlg3 data
	/// </summary>
	private IVorlageBausteinRepository _bausteinRepository;

	/// <summary>
	///	caching repository for vlg3 data
	/// </summary>
	private TransactionRepositoryDecorator _vorlagenRepositoryBinary;

	/// <summary>
	///	repository for vorlagensetsettings
	/// </summary>
	private VorlagensetEinstellungRepository _vorlagensetEinstellungRepository;

	/// <summary>
	///	repository for vorlagensets
	/// </summary>
	private VorlagensetRepository _vorlagensetRepository;

	/// <summary>
	///	selected vorlagenset
	/// </summary>
	private IVorlagensettyp _aktuellesVorlagenset;

	/// <summary>
	///	Initial directory for import
	/// </summary>
	[IsSetting("InitialDirectoryImport")]
	public string InitialDirectoryImport { get; set; }

	/// <summary>
	///	current user
	/// </summary>
	private BenutzerManager _benutzer = BenutzerManager.Current;

	/// <summary>
	///	printer repository
	/// </summary>
	private IDruckerRepository _drucker = DruckerRepository.Instance;

	/// <summary>
	///	standardvorlagenrepository
	/// </summary>
	private IStandardvorlagenRepository _standardvorlagen = StandardvorlagenRepository.Instance;

	/// <summary>
	///	Indicates whether vorlagenset has changed
	/// </summary>
	public bool HasChanged => Vorlagensets.HasChanged;

	#endregion
	#region Constructors

	/// <summary>
	///	initialize the new data-source with a database connection
	/// </summary>
	/// <param name="connection"> the database connection to use for loading all objects associated with cylatroVorlagenset</param>
	public VorlagenverwaltungDataSource(IDatabaseConnection connection)
	{
		// Init loads every vorlagenset, einstellung and vlg3 item from the database right away.
		this.Init(connection);
	}

	/// <summary>
	///	initialize the new data-source with a default database connection
	/// </summary>
	public VorlagenverwaltungDataSource()
	{
	}

	#endregion
	#region Properties

	/// <summary>
	/// gets or sets a list of vorlagen (vlg3)
	/// </summary>
	internal IList<VorlagenverwaltungVorlage> Vorlagen { get; private set; }

	/// <summary>
	/// gets a list of vorlagen (binär vlg3)
	/// </summary>
	internal IList<VorlagenverwaltungVorlageBinaer> VorlagenBinaer => _vorlagenBinaer;

	/// <summary>
	/// gets a list of bausteine (vlg3)
	/// </summary>
	internal IList<VorlagenverwaltungVorlageBaustein> Bausteine => _bausteine;

	/// <summary>
	/// gets or sets a list of vorlagensets
	/// </summary>
	internal VorlagenverwaltungVorlagensetList Vorlagensets { get; private set; }

	/// <summary>
	/// gets or sets a list of vorlagensets with vorlagensettyp in root-node
	/// </summary>
	internal VorlagenverwaltungTreeNodeVorlagensetList TreeNodeVorlagensets { get; private set; }

	/// <summary>
	/// gets or sets the selected vorlagenset
	/// </summary>
	internal IVorlagensettyp AktuellesVorlagenset
	{
		// Get and Set go through NotificationObject, so assigning a new selection raises a change
		// notification.
		get => this.Get(this._aktuellesVorlagenset);
		set => this.Set(ref this._aktuellesVorlagenset, value);
	}

	/// <summary>
	/// gets the filter
	/// </summary>
	private VorlagenverwaltungFilter Filter => this._filter.Value;

	#endregion Properties

	#region Public methods

	/// <summary>
	/// saves changes to database
	/// </summary>
	public void SyncToDatabase()
	{
		// Sets, einstellungen and vlg3 data are written in one transaction, so they succeed or
		// fail together.
		this._connection.ExecuteTransaction(() =>
		{
			// The sets are synced before their einstellungen and before the vorlagen loop, because
			// both later steps refer to the sets' Ids.
			this._vorlagensetRepository.SmartSync(this.Vorlagensets);
			this._vorlagensetEinstellungRepository.SyncToDatabase(this.Vorlagensets);

			// sync Vlg3 changes to database
			foreach (var vorlagenset in this.Vorlagensets)
			{
				// Only vorlagen whose stored VorlagensetId differs from their set's Id are
				// rewritten. This covers vorlagen moved to another set. The loop reads
				// vorlagenset.Id, so it has to run after the sets have been synced above.
				foreach (var vorlage in vorlagenset.Vorlagen.Where(v => v.Vorlagenset != null && v.Vorlage.VorlagensetId != v.Vorlagenset.Id))
				{
					vorlage.Vorlage.VorlagensetId = vorlage.Vorlagenset.Id;
					this._vorlagenRepository.CreateOrUpdateVorlage(vorlage.Vorlage, this._vorlagenRepository);
				}
			}

			// Pending vlg3 writes are committed inside the database transaction. If any earlier
			// step throws, this line is never reached, and the vorlage changes are not committed
			// together with a failed set sync.
			this._vorlagenRepositoryBinary.Commit();
		}, IsolationLevel.ReadUncommitted);

		// MUST do this after the transaction was successfully committed
		CYLATRO.Ausgabe.Vorlagensets.VorlagensetRepository.ReadOnlyInstance.Refresh();
		// Like the line above, this must run only after the transaction has committed, so the
		// controller picks up the saved state.
		AusgabeController.Instance.Refresh();
	}

	public void Dispose()
	{
		// The repositories are disposed before the connection they were built on.
		this._vorlagensetEinstellungRepository?.Dispose();
		this._vorlagensetRepository?.Dispose();
		this._connection?.Dispose();
	}

	#endregion

	#region Methods

	/// <summary>
	///	Initializes the datasource
	/// </summary>
	/// <param name="connection"> the connection to database</param>
	public void Init(IDatabaseConnection connection)
	{
		//database
		this._connection = connection;
		this._vorlagensetRepository = new VorlagensetRepository(connection);
		this._vorlagensetEinstellungRepository = new VorlagensetEinstellungRepository(connection);
		// The filter queries the database on first access. With LazyThreadSafetyMode.None it must
		// only be read from one thread. An exception thrown by GetFilter is cached and rethrown on
		// every later access. The vorlagenset projection below reads this.Filter, so the filter is
		// loaded during Init as soon as at least one vorlagenset exists.
		this._filter = new Lazy<VorlagenverwaltungFilter>(this.GetFilter, LazyThreadSafetyMode.None);

		//Vlg3-Repository mit Caching initialisieren
		this._vorlagenRepositoryBinary = new TransactionRepositoryDecorator(
			new LoggingRepositoryDecorator(
				new CompressionRepositoryDecorator(
					new CachingRepositoryDecorator(
						CachingRepositoryDecorator.GetDefaultCachePath(),
						new DatabaseRepository(connection)))));
		// One Vlg3VorlageRepository instance serves vorlagen, binaries and bausteine. All three
		// therefore go through the same decorator chain, and their writes are committed together
		// by _vorlagenRepositoryBinary.Commit.
		IVorlageRepository vorlagenRepository = new Vlg3VorlageRepository(this._vorlagenRepositoryBinary);
		this._vorlagenRepository = vorlagenRepository;
		this._vorlagenBinaerRepository = vorlagenRepository;
		this._bausteinRepository = vorlagenRepository;

		// Datenbankdaten laden
		IList<VorlagensetEinstellungEntity> einstellungen =
			this._vorlagensetEinstellungRepository.FindAllByBenutzerIdUndRechner(
				this._benutzer.kAngemeldeterBenutzer,
				EnvironmentHelper.LocalOrRemoteMachineName);
		// Einstellungen are loaded only for the logged-in user and the machine he sits at. Every set is then
		// left-joined to them, and a set without a matching einstellung gets a freshly built
		// default one. For example, with three sets and one stored einstellung, two defaults are
		// created.
		IList<VorlagensetEntity> vorlagensetEntities =
			this._vorlagensetRepository.FindAll();

		//Vlg3-Daten aus Repository laden
		this._vorlagen = new RepositoryTrackingListDecorator(this._vorlagenRepository);
		this._vorlagenBinaer = new RepositoryTrackingListDecoratorBinaer(this._vorlagenBinaerRepository);
		this._bausteine = new RepositoryTrackingListDecoratorBaustein(this._bausteinRepository);

		//Vorlagenset anhand Datenbankdatenbankvorgang erstellen
		ChangeTrackingListDecorator<IList<VorlagenverwaltungVorlagenset>, VorlagenverwaltungVorlagenset> listDecoratorVorlagensets
			= new(
				vorlagensetEntities
					.LeftJoin(
						einstellungen,
						vorlagenset => vorlagenset.Id,
						einstellung => einstellung.VorlagensetId,
						(vorlagenset, einstellung) => new VorlagenverwaltungVorlagenset(
							vorlagenset,
							einstellung ?? this.CreateVorlagensetEinstellungEntity((Vorlagensettyp)vorlagenset.Vorlagensettyp),
							this._drucker,
							this._standardvorlagen,
							this.Filter,
							this._vorlagen,
							this.VorlagenBinaer))
					.ToList());

		//VorlagensetNode Repräsentation für apfTreeList
		ChangeTrackingListDecorator<IList<VorlagenverwaltungTreeNodeVorlagenset>, VorlagenverwaltungTreeNodeVorlagenset> listDecoratorTreeVorlagensets
			= new(
				Vorlagensettyp
					.GetAll()
					.Select(item => new VorlagenverwaltungTreeNodeVorlagenset(item, this.Bausteine, this.VorlagenBinaer))
					.ToList());

		// Property changes of both lists are forwarded, so listeners of this data source see
		// changes made in the tree or in the sets.
		this.TreeNodeVorlagensets = new VorlagenverwaltungTreeNodeVorlagensetList(listDecoratorTreeVorlagensets);
		this.TreeNodeVorlagensets.PropertyChanged += (_, args) => this.OnPropertyChanged(args.PropertyName);
		this.Vorlagensets = new(listDecoratorVorlagensets);
		this.Vorlagensets.PropertyChanged += (_, args) => this.OnPropertyChanged(args.PropertyName);
		// Vorlagen and _vorlagen are the same list instance, so changes made through either are
		// tracked by one decorator.
		this.Vorlagen = this._vorlagen;
	}

	/// <summary>
	///	Retrieve the listLabelRepository for the given vorlage.
	/// </summary>
	/// <param name="vorlageId">Id of the vorlage.</param>
	/// <param name="vorlagensettyp">Vorlagensettyp the attachments are restricted to.</param>
	/// <returns>The ListLabel-Repository for the vorlage.</returns>
	public IRepository GetListLabelRepository(Guid vorlageId, Vorlagensettyp vorlagensettyp)
	{
		//Problem of ListLabel: All attachments need to have the same VorlagensettypId as the given vorlage, otherwise errors occur.
		//Use a wrapper to circumvent this problem.

		return new ListLabelRepositoryAdapter(
			new RestrictedVorlagensettypRepositoryDecorator(this._vorlagenRepository, vorlagensettyp, vorlageId), this._vorlagenRepository.GetItem(vorlageId));
	}

	/// <inheritdoc />
	public IVorlageMetadata GetVorlageMetadata(Guid vorlageId)
	{
		return this._vorlagenRepository.GetItem(vorlageId);
	}

	/// <inheritdoc />
	public void CreateOrUpdateVorlage(IVorlage vorlage)
	{
		this._vorlagenRepository.CreateOrUpdateVorlage(vorlage, this._vorlagenRepository);
	}

	/// <summary>
	///	Exports a vorlage to a file
	/// </summary>
	/// <param name="vorlage">Given Vorlage to export</param>
	/// <param name="filename">Filename of the export</param>
	/// <param name="overwriteFile">Indicates whether an existing file is overwritten</param>
	internal void ExportVorlage(VorlagenverwaltungVorlage vorlage, string filename, bool overwriteFile)
	{
		using (var exportRepository = RepositoryFactory.Instance.CreateVlg3ZipRepository(filename, overwriteFile))
		{
			exportRepository.CreateOrUpdateVorlage(vorlage.Vorlage, this._vorlagenRepository, true);
		}
	}

	/// <summary>
	///	Sets the default vorlagenset
	/// </summary>
	/// <param name="vorlagenset">Given vorlagenset that should be the default vorlagenset</param>
	internal void VorlagensetSetDefault(VorlagenverwaltungVorlagenset vorlagenset)
	{
		this.Vorlagensets.SetDefault(vorlagenset);
	}

	/// <summary>
	///	Removes all vorlagenset
	/// </summary>
	/// <param name="vorlagensets">Given vorlagenset that should be removed</param>
	internal void VorlagensetRemoveAll(IEnumerable<VorlagenverwaltungVorlagenset> vorlagensets)
	{
		// The input is materialized once, so the same sets are walked in the loop and removed
		// afterwards, even if the caller passed a lazy sequence.
		var myVorlagensets = vorlagensets.ToList();

		foreach (var vorlagenset in myVorlagensets)
		{
			if (vorlagenset.VorlagenDrucken != null)
			{
				// Each list is copied with ToList before removal, so the set's own list is not
				// enumerated while items are being removed from Vorlagen.
				this.Vorlagen.RemoveAll(vorlagenset.VorlagenDrucken.ToList());
			}
			if (vorlagenset.VorlagenEtiketten != null)
			{
				this.Vorlagen.RemoveAll(vorlagenset.VorlagenEtiketten.ToList());
			}
			if (vorlagenset.VorlagenExportieren != null)
			{
				this.Vorlagen.RemoveAll(vorlagenset.VorlagenExportieren.ToList());
			}
			if (vorlagenset.VorlagenFaxen != null)
			{
				this.Vorlagen.RemoveAll(vorlagenset.VorlagenFaxen.ToList());
			}
			if (vorlagenset.VorlagenGlobal != null)
			{
				this.Vorlagen.RemoveAll(vorlagenset.VorlagenGlobal.ToList());
			}
			if (vorlagenset.VorlagenMailen != null)
			{
				this.Vorlagen.RemoveAll(vorlagenset.VorlagenMailen.ToList());
			}
			if (vorlagenset.VorlagenSpeichern != null)
			{
				this.Vorlagen.RemoveAll(vorlagenset.VorlagenSpeichern.ToList());
			}
		}

		// The sets are removed only after their vorlagen have been removed from the tracked
		// vorlagen list.
		this.Vorlagensets.RemoveAll(myVorlagensets);
	}

	/// <summary>
	///	Creates a new vorlagenset
	/// </summary>
	/// <param name="typ">Given type of the vorlagenset</param>
	/// <param name="isGlobal">Indicates if the vorlagenset is global</param>
	internal VorlagenverwaltungVorlagenset VorlagensetCreate(Vorlagensettyp typ, bool isGlobal)
	{
		// The new set is built with default einstellungen for the current user and machine, and it
		// shares the filter and tracking lists with the existing sets.
		VorlagenverwaltungVorlagenset newVorlagenset = new VorlagenverwaltungVorlagenset(
			CreateVorlagensetEntity(typ),
			this.CreateVorlagensetEinstellungEntity(typ),
			this._drucker,
			this._standardvorlagen,
			this.Filter,
			this._vorlagen,
			this.VorlagenBinaer)
			   {
				   IstGlobal = isGlobal
			   };

		//add to list
		this.Vorlagensets.Create(newVorlagenset);

		return newVorlagenset;
	}
	#endregion

	#region Private methods

	/// <summary>
	///	Loads the data of the vorlagenverwaltung filter
	/// </summary>
	/// <returns>VorlagenverwaltungFilter</returns>
	private VorlagenverwaltungFilter GetFilter()
	{
		var connection = this._connection.SqlConnection;
		// Mahnstufen are passed on by name only.
		var mahnstufen = connection.FindAll<cylatroMahnstufe>().Select(e => new VorlagenverwaltungMahnstufe(e.cName)).ToArray();
		// Only active firms are offered as filter values.
		var firmen = connection.FindAll<cylatroFirma>().Where(e => e.IstAktiv).Select(e => new VorlagenverwaltungFirma(e.kFirma, e.cName)).ToArray();

		// Platforms are ordered by Sort, and ties are broken by InternalId, so the list order
		// stays stable between loads.
		var platformen = connection
			.FindAll<PlatformEntity>()
			.OrderBy(plattform => plattform.Sort)
			.ThenBy(plattform => plattform.InternalId)
			.Select(e => new VorlagenverwaltungPlattform(e.InternalId, e.Name))
			.ToArray();

		var sprachen = connection.FindAll<cylatroSpracheused>().Select(e => new VorlagenverwaltungSprache(e.kSprache, e.Name)).ToArray();
		var kundengruppen = connection.FindAll<cylatroKundengruppe>().Select(e => new VorlagenverwaltungKundengruppe(e.kKundenGruppe, e.cName)).ToArray();
		// Only warehouses that are not locked and have neither a source nor a target warehouse
		// (kQuellLager and kZielLager both 0) are offered.
		var warenlager = connection.FindAll<cylatroWarenlager>().Where(l => !l.bGesperrt && l.kQuellLager == 0 && l.kZielLager == 0).Select(e => new VorlagenverwaltungWarenlager(e.kWarenLager, e.cName)).ToArray();
		var lieferanten = connection.FindAll<cylatroLieferant>().Select(e => new VorlagenverwaltungLieferant(e.kLieferant, e.cFirma)).ToArray();
		var versanarten = connection.FindAll<cylatroVersandart>().Select(e => new VorlagenverwaltungVersandart(e.kVersandArt, e.cName)).ToArray();

		return new VorlagenverwaltungFilter(mahnstufen, firmen, platformen, sprachen, kundengruppen, warenlager, lieferanten, versanarten);
	}

	/// <summary>
	///	Creates a vorlagenset einstellung entity
	/// </summary>
	/// <param name="vorlagensettyp">Given vorlagensettyp</param>
	private VorlagensetEinstellungEntity CreateVorlagensetEinstellungEntity(Vorlagensettyp vorlagensettyp)
	{
		// A new einstellung prints one copy on the default printer. A fax printer is set only when
		// the set type allows fax output; otherwise Drucker.None is used.
		return new VorlagensetEinstellungEntity
			   {
				   Druckername1 = Drucker.Standarddrucker.Value,
				   Kopien1 = 1,
				   Faxname = vorlagensettyp.ErlaubteVorlagentypen.HasFlag(Vorlagentypen.Faxen)
								 ? Drucker.Standarddrucker.Value
								 : Drucker.None.Value,
				   BenutzerId = this._benutzer.kAngemeldeterBenutzer,
				   Rechnername = EnvironmentHelper.LocalOrRemoteMachineName
			   };
	}

	/// <summary>
	///	Creates a vorlagenset
	/// </summary>
	/// <param name="vorlagensettyp">Given vorlagensettyp</param>
	private VorlagensetEntity CreateVorlagensetEntity(Vorlagensettyp vorlagensettyp)
	{
		return new VorlagensetEntity
			   {
				   Name = CoreAusgabeResources.VorlagenverwaltungDataSource_CreateVorlagensetEntity_Neues_Vorlagenset,
				   Vorlagensettyp = (int)vorlagensettyp,
				   IstStandard = false
			   };
	}

	/// <summary>
	///	Tries to import with the vlg3 apis
	/// </summary>
	private VorlagenverwaltungVorlage TryVlg3Import(byte[] content, VorlagenverwaltungVorlagenset vorlagenset, Vorlagentypen vorlagentyp, bool isStandard, Vlg3Duplicates vlg3Duplicates)
	{
		// The options below are set on the zip repository before any vorlage is read from it, so
		// they apply to everything it returns.
		var repository = (Vlg3VorlageRepository)RepositoryFactory.Instance.CreateVlg3ZipRepository(content);
		repository.ReplaceGuids = true;
		repository.IsStandardVorlage = isStandard;
		repository.Vlg3Duplicates = vlg3Duplicates;

		// Only the first vorlage of the requested type and set type is imported. If the archive
		// holds none, nothing is written and null is returned.
		var vorlage = repository.GetAllVorlagen(vorlagentyp, vorlagenset.Vorlagensettyp).FirstOrDefault();
		if (vorlage != null)
		{
			this._vorlagenRepository.CreateOrUpdateVorlage(vorlage, repository);
			// The bausteine and binaries contained in the archive are imported together with the
			// vorlage.
			this.UpdateBausteinRepository(repository.GetAllBausteine(), repository);
			this.UpdateBinärRepository(repository.GetAllVorlagenBinaer());

			return new VorlagenverwaltungVorlage(vorlage) { Vorlagenset = vorlagenset };
		}

		return null;
	}

	/// <summary>
	///	Updates binär repository
	/// </summary>
	private void UpdateBinärRepository(IEnumerable<IVorlageBinaer> binärVorlagen)
	{
		//Filter out existing binär vorlagen
		var binärVorlagenFilterd = binärVorlagen.Where(item => !this.VorlagenBinaer.Select(element => element.VorlageBinaer.UniqueId).Contains(item.UniqueId));

		foreach (var binärVorlage in binärVorlagenFilterd)
		{
			this.VorlagenBinaer.Add(new VorlagenverwaltungVorlageBinaer(binärVorlage) { Vorlagensettyp = binärVorlage.Vorlagensettyp });
			this._vorlagenBinaerRepository.CreateOrUpdateVorlageBinaer(binärVorlage);
		}
	}

	/// <summary>
	///	Updates baustein repository
	/// </summary>
	private void UpdateBausteinRepository(IEnumerable<IVorlageBaustein> bausteine, IVorlageRepository vorlageRepository)
	{
		//Filter out existing bausteine
		var bausteineFiltered = bausteine.Where(item => !this.Bausteine.Select(element => element.VorlageBaustein.UniqueId).Contains(item.UniqueId));

		foreach (var baustein in bausteineFiltered)
		{
			this.Bausteine.Add(new VorlagenverwaltungVorlageBaustein(baustein) { Vorlagensettyp = baustein.Vorlagensettyp });
			this._bausteinRepository.CreateOrUpdateBaustein(baustein, vorlageRepository);
		}
	}

	/// <summary>
	///	Tries to import standard vorlage
	/// </summary>
	internal VorlagenverwaltungVorlage ImportStandardVorlage(IStandardvorlage vorlage, VorlagenverwaltungVorlagenList vorlagen, Vlg3Duplicates vlg3Duplicates, string name = "Neue Vorlage")
	{
		var content = this._standardvorlagen.GetVorlageContent(vorlage);
		return this.ImportVorlage(content, vorlagen, true, vlg3Duplicates, name);
	}

	/// <summary>
	///	Tries to import
	/// </summary>
	internal VorlagenverwaltungVorlage ImportVorlage(byte[] content, VorlagenverwaltungVorlagenList vorlagen, bool isStandard, Vlg3Duplicates vlg3Duplicates, string name = "Neue Vorlage")
	{
		VorlagenverwaltungVorlage? added;

		//Try import vlg2
		try
		{
			added = this.TryVlg2Import(content, vorlagen.Vorlagenset, vorlagen.Vorlagentyp, name);
		}
		catch (Vlg2ZipRepositoryCorruptedException)
		{
			//Try import vlg3
			added = null;
		}

		// The vlg3 path is also taken when the vlg2 archive was readable but yielded no vorlage.
		if (added == null)
		{
			//Try import vlg3
			added = this.TryVlg3Import(content, vorlagen.Vorlagenset, vorlagen.Vorlagentyp, isStandard, vlg3Duplicates);
		}

		if (added == null)
		{
			return null;
		}

		// The vorlage is assigned to the target set and added to its list. The vlg3 path already
		// persisted the vorlage through the repository.
		added.Vorlagenset = vorlagen.Vorlagenset;
		vorlagen.Add(added);
		return added;
	}

	/// <summary>
	/// Updates vorlagen for given vorlagentyp
	/// </summary>
	public void UpdateVorlage(Vorlagensettyp vorlagensettyp, Vorlagentypen vorlagentypen)
	{
		// The cast assumes that Init assigned a Vlg3VorlageRepository; this method cannot be used
		// before Init.
		new Vlg3UpdateService((Vlg3VorlageRepository)this._vorlagenRepository).Update(vorlagensettyp, vorlagentypen);
	}

	/// <summary>
	///	Create vlg3 duplicates
	/// </summary>
	/// <param name="content">Given bytes to check content</param>
	/// <returns>Created vlg3 duplicates</returns>
	public Vlg3Duplicates CreateVlg3Duplicates(byte[] content)
	{
		try
		{
			//Try create a conversionRepository
			_ = new Vlg2ConversionZipRepository("Vorlage", content);
			//Return with no duplicates
			return new Vlg3Duplicates(this._vorlagenRepository, []);
		}
		catch (Vlg2ZipRepositoryCorruptedException)
		{
			//Not a valid vlg2, so it has to be a vlg3.
			var repository = (IVorlageRepository)RepositoryFactory.Instance.CreateVlg3ZipRepository(content);
			return new Vlg3DuplicateDetectionService(repository).CreateDuplicates(this._vorlagenRepository);
		}
	}

	/// <inheritdoc />
	public Vlg3Duplicates CreateVlg3Duplicates(IStandardvorlage vorlage)
	{
		return CreateVlg3Duplicates(this._standardvorlagen.GetVorlageContent(vorlage));
	}

	/// <summary>
	///	Imports a vorlage baustein
	/// </summary>
	internal IVorlageBaustein ImportVorlageBaustein(VorlagenverwaltungVorlagenBausteineList vorlagen, string name)
	{
		// The name is made unique against the repository before the List & Label project is
		// created under it.
		name = ListLabelRepositoryImporter.SuppressDuplicateName(name, this._vorlagenRepository);

		// The List & Label engine instance exists only while the project is created and is
		// disposed afterwards.
		using (var listLabel = ListLabelEngine.CreateInstance())
		{
			ListLabelRepositoryImporter importer = new(listLabel, this._vorlagenRepository, false);
			IVorlageMetadata metadata = VorlageMetadata.CreateNewBaustein(name);

			string projectName = importer.CreateNewProject(name, metadata, vorlagen.Vorlagensettyp);
			VorlageBaustein baustein = new(new VorlageListLabel(projectName), name);
			VorlagenverwaltungVorlageBaustein newBaustein = new(baustein) { Vorlagenset = vorlagen.Vorlagenset, Vorlagensettyp = vorlagen.Vorlagensettyp };
			vorlagen.Add(newBaustein);

			return newBaustein.VorlageBaustein;
		}
	}

	/// <summary>
	/// Imports a vorlage binär
	/// </summary>
	internal VorlagenverwaltungVorlageBinaer ImportVorlageBinaer(byte[] content, VorlagenverwaltungVorlagenBinaerList vorlagenBinaer, string name)
	{
		// Each imported binary gets a new Guid, so importing the same content twice creates two
		// separate attachments. Set and set type are taken from the target list.
		VorlagenverwaltungVorlageBinaer vorlage = new VorlagenverwaltungVorlageBinaer(new VorlageBinaer(VorlageMetadata.CreateNewAttachment(Guid.NewGuid(), name, vorlagenBinaer.Vorlagensettyp), content)) { Vorlagenset = vorlagenBinaer.Vorlagenset, Vorlagensettyp = vorlagenBinaer.Vorlagensettyp };
		vorlagenBinaer.Add(vorlage);

		return vorlage;
	}

	/// <summary>
	///	Tries an vlg2 import.
	/// </summary>
	/// <returns>Vorlage if import succeded, otherwise <see langword="null"/></returns>
	private VorlagenverwaltungVorlage TryVlg2Import(byte[] content, VorlagenverwaltungVorlagenset vorlagenset, Vorlagentypen vorlagentyp, string name)
	{
		using (var listLabel = ListLabelEngine.CreateInstance())
		{
			var vlg2Repository = new Vlg2ConversionZipRepository(name, content);

			var importService = new Vlg2VorlageImportService(new ListLabelRepositoryImporter(listLabel, this._vorlagenRepository, false));

			// The method returns inside the loop, so only the first entry of the vlg2 archive is
			// imported. An empty archive yields null.
			foreach (var exportData in vlg2Repository.FindAll())
			{
				//Create Vorlage with the necessary information of its vorlagenset and vorlage
				var vorlageData = new Vlg2VorlageData(0, exportData.Name, vorlagenset.Vorlagensettyp, vorlagentyp, exportData.FirmaId, exportData.SpracheId, exportData.KundengruppeId, exportData.LieferantId, exportData.PlattformId, exportData.WarenlagerId, exportData.Mahnstufe, exportData.Data, exportData.Bcc, exportData.Signatur, exportData.Anhänge);

				// The expected parameters are read from the AusgabeDefaultParameterAttribute
				// entries on the type of the set type's default design object. The dictionary maps
				// each standard parameter to its full name, and a parameter listed twice would
				// make ToDictionary throw.
				var expectedParams = vorlagenset.Vorlagensettyp.AusgabeElementFactory
					.GetDefaultDesignObjekt(this._connection, true)
					.GetType()
					.GetCustomAttributes<AusgabeDefaultParameterAttribute>()
					.ToDictionary(key => key.AusgabeStandardParameter, value => value.Fullname);

				IVorlage vorlage = importService.Import(vorlageData, expectedParams);
				// The descriptors are refreshed after import, before the vorlage is wrapped for
				// the list.
				vorlage.UpdateDescriptors();
				return new VorlagenverwaltungVorlage(vorlage) { Vorlagenset = vorlagenset };
			}
		}

		return null;
	}

	/// <summary>
	/// Each add, modify and delete on this list is written straight through to the repository. In
	/// Init, that is the transaction decorator chain, so the changes are committed by
	/// SyncToDatabase. The list starts filled with every vorlage the repository returns.
	/// </summary>
	private sealed class RepositoryTrackingListDecorator : ChangeTrackingListDecorator<IList<VorlagenverwaltungVorlage>, VorlagenverwaltungVorlage>
	{
		/// <summary>
		///	vlg Repository
		/// </summary>
		private readonly IVorlageRepository _repository;

		public RepositoryTrackingListDecorator(IVorlageRepository repository) : base(
			repository
				.GetAllVorlagen()
				.Select(item => new VorlagenverwaltungVorlage(item)).ToList())
		{
			this._repository = repository;
		}

		protected override void OnItemDeleted(VorlagenverwaltungVorlage item)
		{
			base.OnItemDeleted(item);
			this._repository.DeleteVorlage(item.Vorlage);
		}

		protected override void OnItemAdded(VorlagenverwaltungVorlage item)
		{
			base.OnItemAdded(item);
			this._repository.CreateOrUpdateVorlage(item.Vorlage, this._repository);
		}

		protected override void OnItemModified(VorlagenverwaltungVorlage item)
		{
			base.OnItemModified(item);
			this._repository.CreateOrUpdateVorlage(item.Vorlage, this._repository);
		}
	}

	/// <summary>
	/// This list writes binaries through to the repository in the same way as the vorlagen list.
	/// </summary>
	private sealed class RepositoryTrackingListDecoratorBinaer : ChangeTrackingListDecorator<IList<VorlagenverwaltungVorlageBinaer>, VorlagenverwaltungVorlageBinaer>
	{
		/// <summary>
		///	vlg Repository
		/// </summary>
		private readonly IVorlageBinaerRepository _repository;

		public RepositoryTrackingListDecoratorBinaer(IVorlageBinaerRepository repository) : base(
			repository
				.GetAllVorlagenBinaer()
				.Select(item => new VorlagenverwaltungVorlageBinaer(item)).ToList())
		{
			this._repository = repository;
		}

		protected override void OnItemDeleted(VorlagenverwaltungVorlageBinaer item)
		{
			base.OnItemDeleted(item);
			this._repository.DeleteVorlageBinaer(item.VorlageBinaer);
		}

		protected override void OnItemAdded(VorlagenverwaltungVorlageBinaer item)
		{
			base.OnItemAdded(item);
			this._repository.CreateOrUpdateVorlageBinaer(item.VorlageBinaer);
		}

		protected override void OnItemModified(VorlagenverwaltungVorlageBinaer item)
		{
			base.OnItemModified(item);
			this._repository.CreateOrUpdateVorlageBinaer(item.VorlageBinaer);
		}
	}

	/// <summary>
	/// This list writes bausteine through to the repository in the same way as the vorlagen list.
	/// </summary>
	private sealed class RepositoryTrackingListDecoratorBaustein : ChangeTrackingListDecorator<IList<VorlagenverwaltungVorlageBaustein>, VorlagenverwaltungVorlageBaustein>
	{
		/// <summary>
		///	vlg Repository
		/// </summary>
		private readonly IVorlageBausteinRepository _repository;

		public RepositoryTrackingListDecoratorBaustein(IVorlageBausteinRepository repository) : base(
			repository
				.GetAllBausteine()
				.Select(item => new VorlagenverwaltungVorlageBaustein(item)).ToList())
		{
			this._repository = repository;
		}

		protected override void OnItemDeleted(VorlagenverwaltungVorlageBaustein item)
		{
			base.OnItemDeleted(item);
			this._repository.DeleteBaustein(item.VorlageBaustein);
		}

		protected override void OnItemAdded(VorlagenverwaltungVorlageBaustein item)
		{
			base.OnItemAdded(item);
			this._repository.CreateOrUpdateBaustein(item.VorlageBaustein, this._repository);
		}

		protected override void OnItemModified(VorlagenverwaltungVorlageBaustein item)
		{
			base.OnItemModified(item);
			this._repository.CreateOrUpdateBaustein(item.VorlageBaustein, this._repository);
		}
	}

	#endregion
}
