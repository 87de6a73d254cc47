/*
 * Configures a workflow action that sets a responsible person by letting the user pick a product
 * compliance contact from a combo box. initializeBindings binds that combo box between the
 * action's VerantwortlichePersonId and this control's VerantwortlichePersonId, then loads the
 * contacts. The binding helper is the shared state: the property reads and writes its Value, and
 * SetDatasource fills its items.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using talteNor;

using melveFen.Forms.Workflows;
using melveFen.Workflows.Aktionen;

using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.ContactManagement.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.ContactManagement.Core.Contracts.Domain.Models;

using prireTec.classes.solsaTec;

namespace melveFen.Workflows.Konfiguration
{
    public class cylatroAktionVerantwortlichePersonSetzenKonfigurator : WorkflowAktionConfigurator
    {
        /// <summary>
        /// A null proxy maps to 0; otherwise the contact's kProductComplianceContact is used, so a
        /// contact with key 17 yields 17.
        /// </summary>
        private readonly ComboBoxBindingHelper<VerantwortlichePersonKonfiguratorProxy, int> _cmbVerantwortlichePersonBindingHelper =
            new ComboBoxBindingHelper<VerantwortlichePersonKonfiguratorProxy, int>(contactAddress => contactAddress is null ? 0 : contactAddress.ProductComplianceContactAggregate.InnerKey.kProductComplianceContact);

        /// <summary>
        /// The value lives in the binding helper, so the designer does not serialize it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int VerantwortlichePersonId
        {
            get => _cmbVerantwortlichePersonBindingHelper.Value;
            set => _cmbVerantwortlichePersonBindingHelper.Value = value;
        }

        public cylatroAktionVerantwortlichePersonSetzenKonfigurator(evneRel workflow, cylatroAktion aktion) : base(workflow, aktion)
        {
        }

        public cylatroAktionVerantwortlichePersonSetzen Aktion
        {
            get
            {
                return (cylatroAktionVerantwortlichePersonSetzen)DataSource;
            }
        }

        protected override void initializeBindings()
        {
            // At design time the base bindings are skipped, but the combo box below is still
            // bound.
            if (DesignMode is false)
            {
                base.initializeBindings();
            }

            BindCombobox<VerantwortlichePersonKonfiguratorProxy, int>(
                "VerantwortlichePerson",
                    "Verantwortliche Person:",
                    () => Aktion.VerantwortlichePersonId,
                    () => VerantwortlichePersonId,
                    _cmbVerantwortlichePersonBindingHelper,
                    () => _cmbVerantwortlichePersonBindingHelper.SelectedItem.FirmenName);

            SetDatasource();
        }

        private void SetDatasource()
        {
            // This blocks until the async call finishes; ConfigureAwait(false) means the
            // continuation does not need the captured UI context. Any failure is rethrown by
            // GetResult.
            IReadOnlyCollection<IProductComplianceContactAggregate> productComplianceContacts = this.GetInstanceResolver().GetInstance<IProductComplianceService>().GetAllAsync().ConfigureAwait(continueOnCapturedContext: false).GetAwaiter().GetResult();
            // Each contact is wrapped in a proxy, and the new list replaces any earlier data
            // source.
            _cmbVerantwortlichePersonBindingHelper.DataSource = productComplianceContacts.Select(x => new VerantwortlichePersonKonfiguratorProxy(x)).ToList();
        }
    }
}
