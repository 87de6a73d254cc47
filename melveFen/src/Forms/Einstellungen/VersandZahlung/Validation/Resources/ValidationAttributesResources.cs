namespace melveFen.Forms.Einstellungen.VersandZahlung.Validation.Resources
{
    /// <summary>
    /// The texts of the settings' validation rules (in no file: written from the read of NumericMaxValueValidationAttribute; no file
    /// gives a text, so the key stands as its text, ValidationAttributesResources.resx).
    /// </summary>
    internal static class ValidationAttributesResources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager =>
            resourceMan ??= new global::System.Resources.ResourceManager("melveFen.Forms.Einstellungen.VersandZahlung.Validation.Resources.ValidationAttributesResources", typeof(ValidationAttributesResources).Assembly);

        internal static string MaximumValuePackageSizeAttribute_MessageTemplate => ResourceManager.GetString("MaximumValuePackageSizeAttribute_MessageTemplate");
    }
}
