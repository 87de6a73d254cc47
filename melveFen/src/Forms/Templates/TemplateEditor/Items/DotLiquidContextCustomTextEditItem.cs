/*
 * Offers two menu entries for a custom text node in a tree view: one renames the node in place and
 * one deletes it. Both do nothing unless renderData is an EbayVorlageRenderData and the entry's
 * Tag holds a TreeNode; in that case they first store the render data's Vorgang as _ebayItem. The
 * rename action records the old text, opens the node's label editor and hooks AfterLabelEdit. The
 * handler then checks the typed name, writes it to the node and calls UpdateEigenerText on the
 * repository. _ebayItem and valueBeforeEdit carry state from the menu action to that handler, so
 * the action must run before it.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using melveFen.ContextMenu;
using melveFen.Forms.Templates.Other;
using melveFen.Forms.Templates.Resources;
using melveFen.Forms.Templates.TemplateEditor.Attribute;
using melveFen.Models.PropertyProxy.EbayItem;
using prireTec.Templates.Renderer;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using MessageBoxButton = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Forms.Templates.TemplateEditor.Items
{
    internal class DotLiquidContextCustomTextEditItem : DotLiquidContextMenuItem
    {
        /// <summary>
        /// \W matches any character other than a letter, digit or underscore; because spaces are
        /// turned into underscores first, a match means the name still holds punctuation or some
        /// other symbol.
        /// </summary>
        private readonly Regex _noWordCharRegex = new Regex(@"\W");
        private EbayItem _ebayItem;
        /// <summary>
        /// Node text from before the edit began; the handler compares the cleaned label with it to
        /// detect no change and passes it to UpdateEigenerText as the old name, and each new rename
        /// overwrites it.
        /// </summary>
        private string valueBeforeEdit = string.Empty;

        /// <summary>
        /// Builds a new map on each call and replaces any earlier one; the two actions are closures
        /// over renderData and toolStripMenuItem and run only when their entry is chosen.
        /// </summary>
        public override Dictionary<DotLiquidToolStripItem, Func<object>> GetToolStripItems(Type type,
            IRenderData renderData)
        {
            ToolStripItems = new Dictionary<DotLiquidToolStripItem, Func<object>>();

            DotLiquidToolStripItem toolStripMenuItem =
                new DotLiquidToolStripItem(TemplatesResources
                        .DotLiquidContextCustomTextEditAttribute_ToolStripItemUmbenennen_Text,
                    TemplatesResources.DotLiquidContextCustomTextEditAttribute_ToolStripItemUmbenennen_Description);
            ToolStripItems.Add(toolStripMenuItem, () =>
            {
                if (renderData is EbayVorlageRenderData ebayRenderData)
                {
                    _ebayItem = ebayRenderData.Vorgang as EbayItem;
                    TreeNode selected = toolStripMenuItem.Tag as TreeNode;
                    if (selected != null)
                    {
                        valueBeforeEdit = selected.Text;
                        // TreeNode.BeginEdit requires LabelEdit to be on for its tree view; the
                        // handler switches it off again once the edit ends.
                        selected.TreeView!.LabelEdit = true;
                        selected.BeginEdit();
                        // Subscribed once per rename; the handler unhooks itself on its first
                        // call, so handlers do not pile up over repeated renames.
                        selected.TreeView!.AfterLabelEdit += TreeViewOnAfterLabelEdit;
                    }
                }

                return null;
            });

            DotLiquidToolStripItem toolStripMenuDeleteItem =
                new DotLiquidToolStripItem(
                    TemplatesResources.DotLiquidContextCustomTextEditAttribute_ToolStripItemLoeschen_Text,
                    TemplatesResources.DotLiquidContextCustomTextEditAttribute_ToolStripItemLoeschen_Description);
            // Deletes the text named by the node's Name from the repository, then removes the node
            // from its parent. When Vorgang is not an EbayItem, _ebayItem is null and ?. skips the
            // repository call, but the node is still removed.
            ToolStripItems.Add(toolStripMenuDeleteItem, () =>
            {
                if (renderData is EbayVorlageRenderData ebayRenderData)
                {
                    _ebayItem = ebayRenderData.Vorgang as EbayItem;
                    TreeNode selected = toolStripMenuItem.Tag as TreeNode;
                    if (selected != null)
                    {
                        _ebayItem?.TexteFactory.HtmlTemplateTagRepository.DeleteText(selected.Name);
                        selected.Parent.Nodes.Remove(selected);
                    }
                }

                return null;
            });

            return ToolStripItems;
        }

        private void TreeViewOnAfterLabelEdit(object sender, NodeLabelEditEventArgs nodeLabelEditEventArgs)
        {
            if (sender is TreeView treeView)
            {
                // Unhooked first so this handler runs once per rename, even when it returns early
                // below.
                treeView.AfterLabelEdit -= TreeViewOnAfterLabelEdit;
                treeView.LabelEdit = false;

                // Windows Forms passes a null Label when the user cancels or leaves the text
                // unchanged; whitespace-only names are cancelled the same way, so the old label
                // stays.
                if (string.IsNullOrWhiteSpace(nodeLabelEditEventArgs.Label))
                {
                    nodeLabelEditEventArgs.CancelEdit = true;
                    return;
                }

                // Example: ' Mein Text ' trims to 'Mein Text' and becomes 'Mein_Text', which
                // passes, while 'Preis-Info' keeps its hyphen and fails the \W check.
                var label = nodeLabelEditEventArgs.Label.Trim();
                label = label.Replace(' ', '_');
                if (_noWordCharRegex.IsMatch(label))
                {
                    DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(
                        TemplatesResources.DotLiquidContextCustomTextEditAttribute_FehlerContent_UngueltigeZeichen,
                        TemplatesResources.DotLiquidContextCustomTextEditAttribute_FehlerCaption,
                        MessageBoxButton.OK, MessageBoxIcon.Error, false);
                    nodeLabelEditEventArgs.CancelEdit = true;
                    return;
                }

                if (!valueBeforeEdit.Equals(label))
                {
                    // Names must be unique in the repository, so an existing name is refused with
                    // a message instead of being overwritten.
                    if (!_ebayItem!.TexteFactory.HtmlTemplateTagRepository.ContainsText(label))
                    {
                        nodeLabelEditEventArgs.Node!.Text = label;
                        nodeLabelEditEventArgs.Node.Tag = label;
                        nodeLabelEditEventArgs.Node.Name = label;
                        _ebayItem.TexteFactory.HtmlTemplateTagRepository.UpdateEigenerText(valueBeforeEdit, label);
                        // Text was already set to the cleaned label above; cancelling stops the
                        // tree view from replacing it with the raw typed label, such as one that
                        // still contains spaces.
                        nodeLabelEditEventArgs.CancelEdit = true;
                    }
                    else
                    {
                        DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(
                            TemplatesResources
                                .DotLiquidContextCustomTextEditAttribute_FehlerContent_TextBereitsVorhanden,
                            TemplatesResources.DotLiquidContextCustomTextEditAttribute_FehlerCaption,
                            MessageBoxButton.OK, MessageBoxIcon.Error, false);
                        nodeLabelEditEventArgs.CancelEdit = true;
                    }
                }
                else
                {
                    // The cleaned name matches the current one, so the node keeps its label.
                    nodeLabelEditEventArgs.CancelEdit = true;
                }
            }
        }
    }
}
