/*
 * Finds the customer key that belongs to a workflow object: a customer, order, invoice, credit
 * note, offer, return or delivery note. A supplied delegate maps the object's runtime type to a
 * WorkflowObjectId. Each id selects a proxy type and a domain type, and each of these comes with a
 * property-path lambda that leads to the customer key. The lambda's member chain is collected,
 * reversed and then read from the input step by step via reflection. The shared None result covers
 * null input, unlisted ids, inputs of neither type and keys not above zero.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;
using melveFen.Classes.Retouren.Workflows;
using melveFen.Models.PropertyProxy.Angebot;
using melveFen.Models.PropertyProxy.Auftrag;
using melveFen.Models.PropertyProxy.Kunde;
using melveFen.Models.PropertyProxy.Rechnung;
using melveFen.Models.PropertyProxy.Versand;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Rechnung;
using prireTec.classes.virtualDBClasses;

namespace melveFen.Workflows.Aktionen
{
    internal class HistorieKundeLookUp
    {
        private readonly Func<Type, WorkflowObjectId> _objectTypeLookup;

        public HistorieKundeLookUp(Func<Type, WorkflowObjectId> objectTypeLookup)
        {
            // The delegate is required because every lookup starts by calling it.
            _objectTypeLookup = objectTypeLookup ?? throw new ArgumentNullException(nameof(objectTypeLookup));
        }

        public HistorieKundeLookUpResult LookUp(object input)
        {
            if (input == null)
            {
                return HistorieKundeLookUpResult.None;
            }

            switch (_objectTypeLookup.Invoke(input.GetType()))
            {
                case WorkflowObjectId.Kunde:
                    return LookUp<KundendetailsProxy, cylatroKundendetails>(
                        proxy => proxy.kKunde,
                        kunde => kunde.kKunde,
                        input);

                case WorkflowObjectId.Auftrag:
                    return LookUp<melveFen.Models.PropertyProxy.Auftrag.Auftrag, DispatchableAuftrag>(
                        proxy => proxy.Kunde.kKunde,
                        auftrag => auftrag.Kunde.kKunde,
                        input);

                case WorkflowObjectId.Rechnung:
                    return LookUp<melveFen.Models.PropertyProxy.Rechnung.Rechnung, cylatroRechnung>(
                        proxy => proxy.Kunde.kKunde,
                        rechnung => rechnung.tKunde_kKunde,
                        input);

                case WorkflowObjectId.Gutschrift:
                    return LookUp<GutschriftProxy, cylatroGutschrift>(
                        proxy => proxy.Kunde.kKunde,
                        gutschrift => gutschrift.Kunde.kKunde,
                        input);

                case WorkflowObjectId.Angebot:
                    return LookUp<AngebotProxy, DispatchableAngebot>(
                        proxy => proxy.Kunde.kKunde,
                        angebot => angebot.Kunde.kKunde,
                        input);

                case WorkflowObjectId.Retoure:
                    return LookUp<RetoureWorkflowProxy, cylatroRmretoure>(
                        proxy => proxy.KundenId,
                        rmretoure => rmretoure.kKunde,
                        input);

                case WorkflowObjectId.Lieferschein:
                    return LookUp<LieferscheinProxy, cylatroLieferschein>(
                        proxy => proxy.Auftrag.Kunde.kKunde,
                        lieferschein => lieferschein.Auftrag.Kunde.kKunde,
                        input);

                // Any id not listed above yields None.
                default:
                    return HistorieKundeLookUpResult.None;
            }
        }

        private HistorieKundeLookUpResult LookUp<TProxy, TCylatroObject>(
            Expression<Func<TProxy, int>> proxyKundeExpression,
            Expression<Func<TCylatroObject, int>> cylatroObjectKundeExpression,
            object input)
            where TProxy : class
        {
            // The proxy type is tested first. An input of neither type gives None, even though its
            // id matched.
            if (input is TProxy)
            {
                return LookUp(proxyKundeExpression, input);
            }

            if (input is TCylatroObject)
            {
                return LookUp(cylatroObjectKundeExpression, input);
            }

            return HistorieKundeLookUpResult.None;
        }

        private HistorieKundeLookUpResult LookUp<TItem>(Expression<Func<TItem, int>> proxyKundeExpression, object input)
        {
            var expressions = new List<MemberExpression>();

            // Members are collected from the outermost inwards, so reversing them gives access
            // order. For example, proxy => proxy.Auftrag.Kunde.kKunde yields [kKunde, Kunde,
            // Auftrag], which becomes [Auftrag, Kunde, kKunde].
            CollectExpressions(proxyKundeExpression, expressions);
            expressions.Reverse();

            var targetValue = GetTargetValue(expressions, input);
            if (targetValue != null)
            {
                // Create turns keys of zero or less into None.
                return HistorieKundeLookUpResult.Create(Convert.ToInt32(targetValue));
            }

            return HistorieKundeLookUpResult.None;
        }

        private object GetTargetValue(IEnumerable<MemberExpression> expresions, object input)
        {
            object value = null;
            var target = input;

            foreach (var expresion in expresions)
            {
                // Each step reads a property from the previous step's value, and the last value
                // read is returned. The cast means every member in the chain must be a property.
                value = ((PropertyInfo)expresion.Member).GetValue(target);
                target = value;
            }

            return value;
        }

        private void CollectExpressions<TProxy>(
            Expression<Func<TProxy, int>> proxyKundeExpression,
            List<MemberExpression> expressions)
        {
            // The lambda body must be a plain member access; any other kind of expression fails
            // this cast.
            var member = (MemberExpression)proxyKundeExpression.Body;
            CollectExpressions(member, expressions);
        }

        private void CollectExpressions(
            MemberExpression memberExpression,
            List<MemberExpression> expressions)
        {
            expressions.Add(memberExpression);

            // Recursion stops at the lambda parameter, because that is not a MemberExpression.
            if (memberExpression.Expression is MemberExpression expression)
            {
                CollectExpressions(expression, expressions);
            }
        }
    }

    /// <summary>
    /// Holds a customer key above zero, or is the None instance, whose KundeKey stays 0.
    /// </summary>
    internal class HistorieKundeLookUpResult
    {
        private HistorieKundeLookUpResult(int kundeKey)
        {
            KundeKey = kundeKey;
        }

        private HistorieKundeLookUpResult()
        {
        }

        public int KundeKey { get; }

        public static HistorieKundeLookUpResult Create(int kundeKey)
        {
            if (kundeKey > 0)
            {
                return new HistorieKundeLookUpResult(kundeKey);
            }

            return None;
        }

        /// <summary>
        /// One shared instance serves every empty result.
        /// </summary>
        public static HistorieKundeLookUpResult None = new HistorieKundeLookUpResult();
    }

}
