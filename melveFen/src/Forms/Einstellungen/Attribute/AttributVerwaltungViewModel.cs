// Written: the attribute management's view model; the first commit holds its interface (IAttributVerwaltungViewModel)
// and its validation texts (AttributVerwaltungResources, Dialog_Validation_*), but no class of it.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using melveFen.Forms.Einstellungen.Attribute.Resources;
using melveFen.Forms.Einstellungen.Attribute.Selector;
using melveFen.Models.MVCModels.Einstellungen.Attribute;
using prireTec.classes.Models.Attribute;

namespace melveFen.Forms.Einstellungen.Attribute
{
    /// <summary>
    /// Joins the attribute tree and the editor: the editor shows the attribute selected in the tree; saving writes the
    /// changes of every area read.
    /// </summary>
    internal sealed class AttributVerwaltungViewModel : IAttributVerwaltungViewModel
    {
        internal AttributVerwaltungViewModel(AttributTreeViewModel selectorViewModel, IAttributEditorViewModel editorViewModel)
        {
            SelectorViewModel = selectorViewModel;
            EditorViewModel = editorViewModel;
            SelectorViewModel.PropertyChanged += SelectorOnPropertyChanged;
        }

        public AttributTreeViewModel SelectorViewModel { get; }

        public IAttributEditorViewModel EditorViewModel { get; }

        public bool HasChanges => SelectorViewModel.HasChanges;

        public void SaveChanges() => SelectorViewModel.SaveChanges();

        /// <summary>
        /// One line for each attribute without a name and for each name that two attributes of one area share; empty
        /// where every attribute is valid.
        /// </summary>
        public string Validate()
        {
            var meldungen = new List<string>();
            List<IAttribut> attribute = SelectorViewModel.AlleAttribute.ToList();
            meldungen.AddRange(attribute.Where(a => string.IsNullOrWhiteSpace(a.StandardSpracheName))
                .Select(a => string.Format(AttributVerwaltungResources.Dialog_Validation_AttributHasNoName_Message, a.AttributKey)));
            meldungen.AddRange(attribute.Where(a => !string.IsNullOrWhiteSpace(a.StandardSpracheName))
                .GroupBy(a => new { a.Bezugstyp, Name = a.StandardSpracheName.Trim() })
                .Where(g => g.Count() > 1)
                .SelectMany(g => g.Select(a => string.Format(AttributVerwaltungResources.Dialog_Validation_DuplicateAttributesExist_Message, g.Key.Name, a.AttributKey))));
            return string.Join("\n", meldungen);
        }

        private void SelectorOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(AttributTreeViewModel.CurrentSelectedAttribut))
            {
                EditorViewModel.CurrentAttribut = SelectorViewModel.CurrentSelectedAttribut;
            }
        }
    }
}
