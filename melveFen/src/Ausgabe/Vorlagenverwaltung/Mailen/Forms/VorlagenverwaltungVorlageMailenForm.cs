/*
 * Edits one e-mail template object. Subject, sender and address fields use template combo boxes,
 * the plain and HTML bodies use template editors, the signature uses a combo box, and attachments
 * use an attachment list control. The DataSource setter hands the same object to the attachment
 * control. The RenderData setter pushes one render context to all template controls; that context
 * also supplies the combo box item lists and the Render preview. InitializeBinding fills those
 * lists first and only then binds each control to its property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using privaNix;
using privaNix.Dialog;
using melveFen.Classes.Ausgabe;
using melveFen.Forms.Binder;
using talteNor.Actions;
using melveFen.Forms.Templates;
using prireTec.Attributes;
using prireTec.Templates;
using prireTec.Templates.Renderer;
using CYLATRO.Ausgabe;
using CYLATRO.Ausgabe.Templates.Renderer;
using CYLATRO.Ausgabe.Vorlagen;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Mailen.Forms
{
	internal sealed partial class VorlagenverwaltungVorlageMailenForm : BaseForm, IForm<VorlagenverwaltungVorlageMailenForm, VorlagenverwaltungVorlageMailen>
	{
		#region Properties

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public VorlagenverwaltungVorlageMailen DataSource
		{
			get => this.GetDataSource();
			set
			{
				// The attachment list gets the same instance, so attachment edits and field edits
				// land on one object.
				this.SetDataSource(value);
				this.ctrlAttachment.DataSource = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public talteNor.Actions.ISimpleAction ActionBearbeiten => this.ctrlAttachment.ActionBearbeiten;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public talteNor.Actions.IElementAction<IList<VorlagenverwaltungVorlageAnhang>> ActionAttachmentAdd => this.ctrlAttachment.ActionAdd;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public talteNor.Actions.IElementAction<IList<VorlagenverwaltungVorlageAnhang>> ActionAttachmentDelete => this.ctrlAttachment.ActionDelete;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal IRenderData RenderData
		{
			// The getter reads only the plain-body editor. The setter writes all eight template
			// controls, so they share one context only when it is set through this property.
			get => this.tplBodyPlain.RenderData;
			set
			{
				this.tplBodyPlain.RenderData = value;
				this.tplBodyHtml.RenderData = value;

				this.tcbSubject.RenderData = value;
				this.tcbEmpfaenger.RenderData = value;
				this.tcbKopie.RenderData = value;
				this.tcbAbsender.RenderData = value;
				this.tcbBlindkopie.RenderData = value;
				this.tcbAntwortAn.RenderData = value;
			}
		}

		#endregion

		#region Methods

		public void DisableLlFormular() => this.ctrlAttachment.DisableLlFormular();

		#endregion

		#region Constructors

		public VorlagenverwaltungVorlageMailenForm()
		{
			this.InitializeComponent();
			this.InitializeFooterButtons();
			this.ctrlFooter.AssignToForm(this);
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Initialisiert die Bindungen der Control-Eigenschaften an ein Datenobjekt.
		/// </summary>
		protected override void InitializeBinding()
		{
			base.InitializeBinding();

			var binder = this.GetBinder<VorlagenverwaltungVorlageMailenForm, VorlagenverwaltungVorlageMailen>();

			// The combo box lists depend on RenderData through CreateTemplateComboBoxItems, so
			// RenderData must be set before the binding is initialized, otherwise the lookups run
			// against null. They are filled before the values are bound: filling a list selects its
			// first entry, which would replace the bound value.
			this.InitializeCombobox();

			binder.Bind(ds => ds.Subject, this.tcbSubject);
			binder.Bind(ds => ds.Empfaenger, this.tcbEmpfaenger);
			binder.Bind(ds => ds.Blindkopie, this.tcbBlindkopie);
			binder.Bind(ds => ds.Kopie, this.tcbKopie);
			binder.Bind(ds => ds.Absender, this.tcbAbsender);
			binder.Bind(ds => ds.AntwortAn, this.tcbAntwortAn);

			binder.Bind(ds => ds.BodyPlain, this.tplBodyPlain);
			binder.Bind(ds => ds.BodyHtml, this.tplBodyHtml);

			binder.Bind(ds => ds.Signature, cmbSignatur);
		}

		#endregion

		private string Render(IRenderData renderData, string templateText)
		{
			// A null template text or a null form RenderData yields an empty string. This method
			// renders with the form's RenderData; the renderData argument is not read.
			if (templateText != null && this.RenderData != null)
				try
				{
					var template  = new Template(templateText);
					System.Text.Encoding encoding = null;
					string text = null;

					// If Render returns false, the template errors are thrown as an
					// AggregateException, which the catch below turns into an empty string, as it
					// does any other failure.
					return template.Render(this.RenderData, ref text, ref encoding) ? text : throw new AggregateException(template.Errors);
				}
				catch (Exception)
				{
					return string.Empty;
				}
			return string.Empty;
		}
		/// <summary>
		/// A lazy iterator that runs only when enumerated. For example, with parameters {A: Kunde,
		/// B: Firma} and a default value of "a", the case-insensitive match finds A. The items are
		/// then: a default entry naming Kunde with value {{A}}, then "Firma [B]" with value {{B}},
		/// then a custom entry with value {{CustomContent}} and flag false, and finally a "do not
		/// use" entry with an empty value.
		/// </summary>
		private IEnumerable<TemplateComboBoxItem> CreateTemplateComboBoxItems(AusgabeStandardParameter ausgabeStandardParameter, bool addCustomTemplateComboBox = true)
		{
			var parameters = this.RenderData.GetReportStandardParameter(ausgabeStandardParameter);

			var defaultValue = this.RenderData.GetReportDefaultParameter(ausgabeStandardParameter);
			// FirstOrDefault on key/value pairs yields a default pair with a null Key when no key
			// matches, which the next check treats as having no default.
			var defaultParameter = parameters.FirstOrDefault(item => item.Key.Equals(defaultValue, StringComparison.InvariantCultureIgnoreCase));

			if (!string.IsNullOrEmpty(defaultParameter.Key))
			{
				yield return new TemplateComboBoxItem(string.Format(CoreAusgabeResources.VorlagenverwaltungVorlageMailenForm_CreateTemplateComboBoxItems_Standard___0__, defaultParameter.Value.Name), "{{" + defaultParameter.Key + "}}", true);
				// Removes the default key so the loop below does not list it a second time.
				parameters.Remove(defaultParameter.Key);
			}

			foreach (var attribute in parameters)
				yield return new TemplateComboBoxItem(attribute.Value.Name + " [" + attribute.Key + "]", "{{" + attribute.Key + "}}", true);

			if (addCustomTemplateComboBox)
			{
				yield return new TemplateComboBoxItem(CoreAusgabeResources.VorlagenverwaltungVorlageMailenForm_CreateTemplateComboBoxItems_Benutzerdefiniert, "{{CustomContent}}", false);
				yield return new TemplateComboBoxItem(CoreAusgabeResources.VorlagenverwaltungVorlageMailenForm_CreateTemplateComboBoxItems_Nicht_verwenden, string.Empty, true);
			}
		}

		private void InitializeCombobox()
		{
			// ToArray runs each iterator now, while RenderData is set, instead of deferring the
			// lookups to whenever the control enumerates them.
			this.tcbSubject.DataSource = this.CreateTemplateComboBoxItems(AusgabeStandardParameter.Subject).ToArray();
			this.tcbEmpfaenger.DataSource = this.CreateTemplateComboBoxItems(AusgabeStandardParameter.Empfaenger).ToArray();
			this.tcbKopie.DataSource = this.CreateTemplateComboBoxItems(AusgabeStandardParameter.Kopie).ToArray();
			this.tcbAbsender.DataSource = this.CreateTemplateComboBoxItems(AusgabeStandardParameter.Absender).ToArray();
			this.tcbBlindkopie.DataSource = this.CreateTemplateComboBoxItems(AusgabeStandardParameter.Blindkopie).ToArray();
			this.tcbAntwortAn.DataSource = this.CreateTemplateComboBoxItems(AusgabeStandardParameter.AntwortAn).ToArray();

			// All six template combo boxes preview their selected template through Render.
			this.tcbEmpfaenger.Renderer = this.Render;
			this.tcbSubject.Renderer = this.Render;
			this.tcbKopie.Renderer = this.Render;
			this.tcbAbsender.Renderer = this.Render;
			this.tcbBlindkopie.Renderer = this.Render;
			this.tcbAntwortAn.Renderer = this.Render;
		}

		private void InitializeFooterButtons()
		{
			// Replaces whatever buttons the footer holds with exactly Save and Cancel, in that
			// order.
			this.ctrlFooter.Buttons.Clear();
			this.ctrlFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Save });
			this.ctrlFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel });
		}
	}
}
