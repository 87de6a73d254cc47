namespace CYLATRO.Framework.Core.Tools.Attributes
{
    /// <summary>
    /// An entry of a template's field list that inserts a DotLiquid expression into the template and selects a part of it.
    /// </summary>
    public interface ICanReturnDotLiquidPath
    {
        /// <summary>The expression to insert, e.g. <c>{{ Kunde.cMail }}</c>.</summary>
        string DotLiquidPath { get; }

        /// <summary>The path of the field the expression is built for, e.g. <c>Kunde.cMail</c>.</summary>
        string FullPath { get; set; }

        /// <summary>Start of the part of the inserted expression to select.</summary>
        int SelectionStart { get; }

        /// <summary>Length of the part to select.</summary>
        int SelectionLength { get; }
    }
}
