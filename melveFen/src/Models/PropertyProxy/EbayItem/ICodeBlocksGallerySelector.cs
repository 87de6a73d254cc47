/*
 * Combines gallery selection, a list of gallery items and DotLiquid support with a table of code
 * blocks.
 */
using DotLiquid;
using melveFen.ContextMenu;
using prireTec.classes.Models.Ebay;
using prireTec.Templates.Filter;
using CYLATRO.Framework.Core.Tools.Attributes;
using System;
using System.Collections.Generic;

namespace melveFen.Models.PropertyProxy.EbayItem;

/// <summary>
/// gallery selection with code block information
/// </summary>
interface ICodeBlocksGallerySelector : IGallerySelector, IList<IGalleryItem>, ILiquidizable, ICanReturnDotLiquidPath
{
    /// <summary>
    /// Each tool strip item maps to a delegate that yields its value only when invoked, and the
    /// whole map can be replaced through the setter.
    /// </summary>
    Dictionary<DotLiquidToolStripItem, Func<object>> CodeBlocks { get; set; }
}
