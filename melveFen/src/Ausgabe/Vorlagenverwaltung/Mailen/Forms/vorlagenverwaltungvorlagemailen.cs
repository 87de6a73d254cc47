/*
 * Holds an editable copy of a template's mail settings (bodies, subject, addresses, format,
 * signature, PDF name and attachments) for an edit dialog, and writes it back to the template
 * model in SyncToDatabase. The constructor reads every value from _vorlage.Vorlage.Mailen into
 * private fields, so edits made through the properties stay local until SyncToDatabase copies them
 * back. It also builds the attachment choices: output-based candidates derived from the child
 * elements of the set's output element, the set's binary templates, and the current attachments
 * wrapped in a change-tracking list. The OnPropertyChanged override records any property change in
 * _dirty, which SyncToDatabase uses to decide whether the template is touched before it applies
 * the added and deleted attachments.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;

using CYLATRO.Ausgabe.Elemente;
using CYLATRO.Ausgabe.Vorlagen;
using CYLATRO.Ausgabe.Vorlagensets;
using CYLATRO.Database;
using CYLATRO.Domain.Base;
using CYLATRO.Domain.Base.Collections;

using prireTec.Collections;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Mailen.Forms;

/// <summary>
/// ViewModel für den Dialog "Vorlage für Mailen bearbeiten".
/// </summary>
internal sealed class VorlagenverwaltungVorlageMailen : NotificationObject, ICanSaveToDatabase
{
    private readonly VorlagenverwaltungVorlage _vorlage;
    private readonly VorlagenverwaltungDataSource _vorlagenverwaltung;
    private readonly IDatabaseConnection _connection;
    private string _bodyHtml;
    private string _bodyPlain;
    private VorlageMailenFormat _format;
    private string _pdfAnhangName;
    private string _subject;
    private string _empfaenger;
    private string _blindKopie;
    private string _absender;
    private string _kopie;
    private string _antwortAn;
    /// <summary>
    /// Set to true only by OnPropertyChanged; SyncToDatabase reads it to decide whether the
    /// template and its mail body are touched.
    /// </summary>
    private bool _dirty;
    private VorlageMailenSignatur _signature;
    /// <summary>
    /// Set types for which the ListLabel part is hidden and the mail format is forced to plain text
    /// in the constructor.
    /// </summary>
    private readonly Vorlagensettyp[] _excludeFromLlFormularList =
    [
        Vorlagensettyp.Versandbenachrichtigung
    ];


    /// <summary>
    /// The vorlagensettyp parameter is used only for the exclusion check at the end; the attachment
    /// lists use the type of vorlage.Vorlagenset instead.
    /// </summary>
    public VorlagenverwaltungVorlageMailen(VorlagenverwaltungVorlage vorlage, VorlagenverwaltungDataSource vorlagenverwaltung, Vorlagensettyp vorlagensettyp, IDatabaseConnection connection)
    {
        _vorlage = vorlage;
        _vorlagenverwaltung = vorlagenverwaltung;
        _connection = connection;
        // Values are copied into fields, not bound to the model, so the model stays unchanged
        // until SyncToDatabase writes the fields back.
        _bodyHtml = _vorlage.Vorlage.Mailen.Template.BodyHtml;
        _bodyPlain = _vorlage.Vorlage.Mailen.Template.BodyPlain;
        _pdfAnhangName = _vorlage.Vorlage.Mailen.PdfAnhangName;
        _format = _vorlage.Vorlage.Mailen.Format;
        _absender = _vorlage.Vorlage.Mailen.From;
        _empfaenger = _vorlage.Vorlage.Mailen.To;
        _blindKopie = _vorlage.Vorlage.Mailen.Bcc;
        _kopie = _vorlage.Vorlage.Mailen.Cc;
        _subject = _vorlage.Vorlage.Mailen.Template.Subject;
        _signature = _vorlage.Vorlage.Mailen.Signatur;
        _antwortAn = _vorlage.Vorlage.Mailen.ReplyTo;
        // Guid.Empty stands for a template without a ListLabel template.
        ListLabelTemplateGuid = _vorlage.Vorlage.Mailen.ListLabel?.UniqueId ?? Guid.Empty;
        // For each child element of an empty output element of this set's type, every template set
        // of the same type that allows mail output yields two entries, Save and Export; for
        // example 2 child elements with 3 such sets each give 2 × 3 × 2 = 12 entries.
        AllAttachments =
        [
            .. vorlage.Vorlagenset.Vorlagensettyp.AusgabeElementFactory.GetEmpty(connection)
                      .GetKindElemente()
                      .SelectMany(kindElement =>
                      {
                          return vorlagenverwaltung.Vorlagensets.Where(vorlagenset => vorlagenset.Vorlagensettyp == kindElement.Vorlagensettyp &&
                                                                                      vorlagenset.Vorlagensettyp.ErlaubteVorlagentypen.HasFlag(Vorlagentypen.Mailen))
                                                   .SelectMany(vorlagenset =>
                                                   {
                                                       return new VorlagenverwaltungVorlageAnhang[]
                                                       {
                                                           new(new VorlageAnhangAusVorgang($"{kindElement.Vorlagensettyp.Name} ({vorlagenset.Name}) [Speichern]",
                                                                                           VorlageAnhangAusgabetyp.Speichern,
                                                                                           kindElement.InterneId,
                                                                                           vorlagenset.Id)),
                                                           new(new VorlageAnhangAusVorgang($"{kindElement.Vorlagensettyp.Name} ({vorlagenset.Name}) [Export]",
                                                                                           VorlageAnhangAusgabetyp.Exportieren,
                                                                                           kindElement.InterneId,
                                                                                           vorlagenset.Id))
                                                       };
                                                   });
                      })
        ];
        // One entry per binary template of the set, identified by the UniqueId of its
        // VorlageBinaer and shown under its name.
        AllBinaerAttachments =
        [
            .. vorlage.Vorlagenset.VorlagenBinär.Select(item => new VorlagenverwaltungVorlageAnhang(new VorlageAnhangBinär(item.VorlageBinaer.UniqueId, item.Name)))
        ];
        // Existing attachments are copied into a new list through CreateAnhang and wrapped first
        // for change tracking, then for binding; SyncToDatabase later locates the tracking layer
        // inside this wrapper to read the added and deleted entries.
        Attachments = new BindingListDecorator<ChangeTrackingListDecorator<IList<VorlagenverwaltungVorlageAnhang>, VorlagenverwaltungVorlageAnhang>, VorlagenverwaltungVorlageAnhang>(
            new ChangeTrackingListDecorator<IList<VorlagenverwaltungVorlageAnhang>, VorlagenverwaltungVorlageAnhang>(_vorlage.Vorlage.Mailen.Attachments.Select(CreateAnhang).ToList()));
        // Format is set through the property, so it takes the same Set path as a user edit instead
        // of writing the field directly.
        if (_excludeFromLlFormularList.Contains(vorlagensettyp))
        {
            ExcludeVorlagenSetFromLlFormular = true;
            Format = VorlageMailenFormat.PlainText;
        }
    }


    /// <summary>
    /// Gets or sets den Inhalt des HTML-formatierten Texts.
    /// </summary>
    public string BodyHtml
    {
        get => Get<string>(_bodyHtml);
        set => Set<string>(ref _bodyHtml, value);
    }

    /// <summary>
    /// Gets or sets den Inhalt des normalen Texts.
    /// </summary>
    public string BodyPlain
    {
        get => Get<string>(_bodyPlain);
        set => Set<string>(ref _bodyPlain, value);
    }

    /// <summary>
    /// Gets or sets den Dateinamen des PDF-Anhangs.
    /// </summary>
    public string PdfAnhangName
    {
        get => Get<string>(_pdfAnhangName);
        set => Set<string>(ref _pdfAnhangName, value);
    }

    /// <summary>
    /// Gets or sets das Format der E-Mail.
    /// </summary>
    public VorlageMailenFormat Format
    {
        get => Get<VorlageMailenFormat>(_format);
        set => Set<VorlageMailenFormat>(ref _format, value);
    }

    /// <summary>
    /// Gets or sets den Betreff der E-Mail.
    /// </summary>
    public string Subject
    {
        get => Get<string>(_subject);
        set => Set<string>(ref _subject, value);
    }

    /// <summary>
    /// Gets or sets die Signatur der E-Mail.
    /// </summary>
    public VorlageMailenSignatur Signature
    {
        get => Get<VorlageMailenSignatur>(_signature);
        set => Set<VorlageMailenSignatur>(ref _signature, value);
    }

    /// <summary>
    /// Output-based candidate attachments, computed once in the constructor.
    /// </summary>
    public VorlagenverwaltungVorlageAnhang[] AllAttachments { get; }

    /// <summary>
    /// Binary template candidate attachments, computed once in the constructor.
    /// </summary>
    public VorlagenverwaltungVorlageAnhang[] AllBinaerAttachments { get; }

    /// <summary>
    /// Gets die nicht gelöschten Anhänge.
    /// </summary>
    public IList<VorlagenverwaltungVorlageAnhang> Attachments { get; }

    /// <summary>
    /// Gets the GUID der für den Anhang verwendeten Vorlage.
    /// </summary>
    public Guid ListLabelTemplateGuid { get; }

    /// <summary>
    /// Gets a value indicating whether eine Anpassung im LL-Element der Vorlage nicht angezeigt wird.
    /// </summary>
    public bool ExcludeVorlagenSetFromLlFormular { get; }

    /// <summary>
    /// Gets or sets die Empfängeradresse der E-Mail.
    /// </summary>
    public string Empfaenger
    {
        get => Get<string>(_empfaenger);
        set => Set<string>(ref _empfaenger, value);
    }

    /// <summary>
    /// Gets or sets die Blindkopie-Empfänger der E-Mail.
    /// </summary>
    public string Blindkopie
    {
        get => Get<string>(_blindKopie);
        set => Set<string>(ref _blindKopie, value);
    }

    /// <summary>
    /// Gets or sets die Absenderadresse der E-Mail.
    /// </summary>
    public string Absender
    {
        get => Get<string>(_absender);
        set => Set<string>(ref _absender, value);
    }

    /// <summary>
    /// Gets or sets die Kopie-Empfänger der E-Mail.
    /// </summary>
    public string Kopie
    {
        get => Get<string>(_kopie);
        set => Set<string>(ref _kopie, value);
    }

    /// <summary>
    /// Gets or sets die Antwortadresse der E-Mail.
    /// </summary>
    public string AntwortAn
    {
        get => Get<string>(_antwortAn);
        set => Set<string>(ref _antwortAn, value);
    }

    /// <summary>
    /// Gets die in Vorlagenverwaltung verwendete Vorlage.
    /// </summary>
    public VorlagenverwaltungVorlage Vorlage => _vorlage;


    /// <inheritdoc />
    public void SyncToDatabase()
    {
        // All fields are written back on every call, whether or not they were edited.
        _vorlage.Vorlage.Mailen.Template.BodyHtml = _bodyHtml;
        _vorlage.Vorlage.Mailen.Template.BodyPlain = _bodyPlain;
        _vorlage.Vorlage.Mailen.PdfAnhangName = _pdfAnhangName;
        _vorlage.Vorlage.Mailen.To = _empfaenger;
        _vorlage.Vorlage.Mailen.Bcc = _blindKopie;
        _vorlage.Vorlage.Mailen.Cc = _kopie;
        _vorlage.Vorlage.Mailen.From = _absender;
        _vorlage.Vorlage.Mailen.Format = _format;
        _vorlage.Vorlage.Mailen.Template.Subject = _subject;
        _vorlage.Vorlage.Mailen.Signatur = _signature;
        _vorlage.Vorlage.Mailen.ReplyTo = _antwortAn;

        // Edits to Attachments do not call this class's OnPropertyChanged, so on their own they
        // leave _dirty false; they are still applied below.
        if (_dirty)
        {
            _vorlage.Vorlage.Mailen.Template.Touch();
            _vorlage.Vorlage.Touch();
        }

        // Depends on Attachments being the decorator chain built in the constructor, so the
        // tracking layer can be found inside it.
        IChangeTrackingList<VorlagenverwaltungVorlageAnhang> tracking = ChangeTrackingListDecorator.FindChangeTrackingDecorator<VorlagenverwaltungVorlageAnhang>(Attachments);

        // Deletions are applied before additions, and removal uses item.Anhang, which for
        // pre-existing entries is the object taken from Mailen.Attachments.
        foreach (VorlagenverwaltungVorlageAnhang item in tracking.GetDeletedItems())
        {
            _vorlage.Vorlage.Mailen.Attachments.Remove(item.Anhang);
        }

        foreach (VorlagenverwaltungVorlageAnhang item in tracking.GetAddedItems())
        {
            _vorlage.Vorlage.Mailen.Attachments.Add(item.Anhang);
        }

        // Runs on every sync, unlike the Touch calls, which depend on _dirty.
        _vorlage.MarkDirty();
    }


    /// <summary>
    /// Wraps a stored attachment with a display name; for output-based attachments the name is
    /// rebuilt from the current child element and template set, and unresolved references give a
    /// name starting with "Defekt:" instead of failing, so the attachment stays in the list.
    /// </summary>
    private VorlagenverwaltungVorlageAnhang CreateAnhang(IVorlageAnhang anhang)
    {
        string name;

        // Attachments of any other kind keep their own Name.
        if (anhang is VorlageAnhangAusVorgang otherAnhang)
        {
            IAusgabeKindElement kindElement = _vorlage.Vorlagenset.Vorlagensettyp.AusgabeElementFactory
                                                      .GetEmpty(_connection)
                                                      .GetKindElemente()
                                                      .FirstOrDefault(candidate => candidate.InterneId == otherAnhang.KindElementId);

            if (kindElement is not null)
            {
                // VorlagensetId 0 selects the default set (IstStandard) of the child element's
                // type; any other value is looked up by Id, e.g. Id 7 matches only the set with Id
                // 7.
                VorlagenverwaltungVorlagenset? vorlagenSet = otherAnhang.VorlagensetId == 0
                                                                 ? _vorlagenverwaltung.Vorlagensets.FirstOrDefault(candidate => Equals(candidate.Vorlagensettyp, kindElement.Vorlagensettyp) && candidate.IstStandard)
                                                                 : _vorlagenverwaltung.Vorlagensets.FirstOrDefault(candidate => candidate.Id == otherAnhang.VorlagensetId);

                if (vorlagenSet is not null)
                {
                    // Ausgabetyp values other than Speichern and Exportieren are labelled
                    // "Unbekannt" instead of throwing.
                    string anhangTypName = otherAnhang.Ausgabetyp switch
                                           {
                                               VorlageAnhangAusgabetyp.Speichern    => "Speichern",
                                               VorlageAnhangAusgabetyp.Exportieren  => "Exportieren",
                                               _                                    => "Unbekannt"
                                           };

                    name = $"{kindElement.Vorlagensettyp.Name} ({vorlagenSet.Name}) [{anhangTypName}]";
                }
                else
                {
                    // Shows the unmatched VorlagensetId so the broken reference can be identified.
                    name = $"Defekt: Vorlagenset nicht gefunden ({otherAnhang.VorlagensetId})";
                }
            }
            else
            {
                // Shows the unmatched KindElementId so the broken reference can be identified.
                name = $"Defekt: Kindelement nicht gefunden ({otherAnhang.KindElementId})";
            }
        }
        else
        {
            name = anhang.Name;
        }

        return new VorlagenverwaltungVorlageAnhang(name, anhang);
    }

    /// <inheritdoc />
    protected override void OnPropertyChanged(string? propertyName = null)
    {
        // Every property notification marks the view model as changed, including the Format change
        // made in the constructor for excluded set types.
        _dirty = true;
        base.OnPropertyChanged(propertyName);
    }
}
