/*
 * Controller for the dialog that edits a mail template: the template object passed in becomes the
 * dialog's data source, and the form is built around it. Attachment add and delete actions on the
 * form change that object's attachment list directly. The form's edit action is passed on as the
 * VorlageBearbeiten event. Render data is only created when a design object is supplied.
 */
#nullable enable
using System;
using System.Collections.Generic;
using melveFen.Ausgabe.Vorlagenverwaltung.Mailen.Forms;
using CYLATRO.Framework.Core.Tools.Linq;
using prireTec.Templates.Renderer;
using talteNor.Actions;
using CYLATRO.Ausgabe.Templates.Renderer;
using CYLATRO.Ausgabe.Vorlagen.Repositories;
using melveFen.Ausgabe.Vorlagenverwaltung.Properties;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Mailen
{
    internal sealed class VorlagenverwaltungVorlageMailenController : melveFen.Classes.DialogControllerAsync<VorlagenverwaltungVorlageMailenController, melveFen.Ausgabe.Vorlagenverwaltung.Mailen.Forms.VorlagenverwaltungVorlageMailenForm, melveFen.Ausgabe.Vorlagenverwaltung.Mailen.Forms.VorlagenverwaltungVorlageMailen>
    {
        private readonly VorlagenverwaltungVorlageMailen _vorlage;

        /// <summary>
        /// Stays null unless the constructor taking a design object was used, so the form then gets
        /// null render data.
        /// </summary>
        private readonly IRenderData _renderData;

        public event EventHandler<EventArgs> VorlageBearbeiten;

        /// <summary>
        /// Chains to the single-argument constructor with no template.
        /// </summary>
        public VorlagenverwaltungVorlageMailenController()
            : this(null)
        {
        }

        public VorlagenverwaltungVorlageMailenController(VorlagenverwaltungVorlageMailen? vorlage)
        {
            _vorlage = vorlage;
        }

        public VorlagenverwaltungVorlageMailenController(VorlagenverwaltungVorlageMailen? vorlage, object designObjekt)
        {
            _vorlage = vorlage;
            // Requires a non-null template whose nested Vorlage chain is set, since its origin is
            // read to choose import-specific render data.
            _renderData = AusgabeRenderDataFactory.GetRenderData(designObjekt, vorlage.Vorlage.Vorlage.Origin.IsFromImport());
        }

        protected override VorlagenverwaltungVorlageMailen CreateDatasource()
        {
            return _vorlage;
        }

        protected override VorlagenverwaltungVorlageMailenForm CreateForm()
        {
            VorlagenverwaltungVorlageMailenForm vorlagenverwaltungVorlageMailenForm = new VorlagenverwaltungVorlageMailenForm();
            vorlagenverwaltungVorlageMailenForm.RenderData = _renderData;
            vorlagenverwaltungVorlageMailenForm.ActionAttachmentDelete.Run += ActionAttachmentDelete;
            vorlagenverwaltungVorlageMailenForm.ActionAttachmentAdd.Run += ActionAttachmentAdd;
            vorlagenverwaltungVorlageMailenForm.ActionBearbeiten.Run += delegate
            {
                OnVorlageBearbeiten();
            };
            // Reads DataSource, so the data source must already exist when the form is built.
            if (DataSource.ExcludeVorlagenSetFromLlFormular)
            {
                vorlagenverwaltungVorlageMailenForm.DisableLlFormular();
            }
            return vorlagenverwaltungVorlageMailenForm;
        }

        private void ActionAttachmentAdd(object sender, ActionRunEventArgs<IList<VorlagenverwaltungVorlageAnhang>> args)
        {
            // Appends every selected attachment; no null check is made on the element list here.
            DataSource.Attachments.AddRange(args.Element);
        }

        private void ActionAttachmentDelete(object sender, ActionRunEventArgs<IList<VorlagenverwaltungVorlageAnhang>>? args)
        {
            // Covers both missing event args and an empty selection, leaving the list unchanged.
            if (args?.Element == null)
            {
                return;
            }
            DataSource.Attachments.RemoveAll(args.Element);
        }

        private void OnVorlageBearbeiten()
        {
            // With no subscribers, the edit action does nothing.
            this.VorlageBearbeiten?.Invoke(this, EventArgs.Empty);
        }
    }
}
#nullable restore
