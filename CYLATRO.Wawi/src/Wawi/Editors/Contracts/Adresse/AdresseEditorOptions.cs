namespace CYLATRO.Wawi.Editors.Contracts.Adresse
{
    /// <summary>
    /// What the address editor shows and lets the user change.
    /// </summary>
    public class AdresseEditorOptions
    {
        public AdresseEditorOptions(string title)
        {
            Title = title;
            DialogTitle = title;
        }

        public string Title { get; }

        public string DialogTitle { get; set; }

        public string DialogSubTitle { get; set; }

        /// <summary>Shows the VAT id.</summary>
        public bool DisplayUmsatzsteuerId { get; set; } = true;

        /// <summary>Lets the user change what the address is used for; else the type is only shown.</summary>
        public bool AllowAddressTypeEditing { get; set; } = true;

        /// <summary>Shows the GLN; the address fields hold none, so the editor shows it only where an address brings one.</summary>
        public bool DisplayGln { get; set; }

        public bool EnableLand { get; set; } = true;

        public bool EnableBundesland { get; set; } = true;
    }
}
