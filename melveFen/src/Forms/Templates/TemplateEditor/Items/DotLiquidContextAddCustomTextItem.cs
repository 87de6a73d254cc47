/*
 * Adds a context-menu entry that creates a new custom text placeholder on an eBay item. When the
 * entry is chosen, its delegate picks a key that is not yet used, stores it in the item's
 * attribute map with an empty value, shows it as a tree node under the node held in the entry's
 * Tag, and creates a database record whose Name becomes the node's label. The filled
 * ToolStripItems field is then handed on by calling the base implementation, whose result is
 * returned.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using melveFen.ContextMenu;
using melveFen.Forms.Templates.Resources;
using melveFen.Models.PropertyProxy.EbayItem;
using prireTec.classes.Models.Ebay;
using prireTec.Templates.Renderer;

namespace melveFen.Forms.Templates.TemplateEditor.Items
{
    internal class DotLiquidContextAddCustomTextItem : DotLiquidContextMenuItem
    {
        public override Dictionary<DotLiquidToolStripItem, Func<object>> GetToolStripItems(Type type, IRenderData renderData)
        {
            // A fresh dictionary on each call, so entries built by earlier calls are dropped.
            ToolStripItems = new Dictionary<DotLiquidToolStripItem, Func<object>>();

            var toolStripMenuItem = new DotLiquidToolStripItem(TemplatesResources.DotLiquidContextAddCustomTextAttribute_ToolStripItemPlatzhalterHinzufuegen_Text, TemplatesResources.DotLiquidContextAddCustomTextAttribute_ToolStripItemPlatzhalterHinzufuegen_Description);
            // The delegate runs only when the entry is chosen, and it changes nothing unless the
            // render data is EbayVorlageRenderData whose Vorgang is an EbayItem.
            ToolStripItems.Add(toolStripMenuItem, () =>
                                                  {
                                                      if (renderData is EbayVorlageRenderData rd)
                                                      {
                                                          //Keyname finden der noch nicht benutzt ist
                                                          if (rd.Vorgang is EbayItem ebayItem)
                                                          {
                                                              string keyBase = "Mein_Text";
                                                              var i = 0;
                                                              var keyName = keyBase;
                                                              // The first pass (i = 0) tries the bare base name,
                                                              // and later passes try numbered names: if
                                                              // "Mein_Text" and "Mein_Text_1" exist, the loop ends
                                                              // on "Mein_Text_2".
                                                              do
                                                              {
                                                                  if (i > 0)
                                                                  {
                                                                      keyName = $"{keyBase}_{i}";
                                                                  }
                                                                  i++;
                                                              } while (ebayItem.Texte.AttributeMap.ContainsKey(keyName));

                                                              // The loop guarantees the key is absent here, so Add
                                                              // does not hit a duplicate key.
                                                              ebayItem.Texte.AttributeMap.Add(keyName, string.Empty);

                                                              // The entry's Tag must hold the parent TreeNode
                                                              // before it is clicked; otherwise only the map entry
                                                              // is added, with no node and no database record.
                                                              if (toolStripMenuItem.Tag is TreeNode parentNode)
                                                              {
                                                                  //Knoten in Tree anzeigen
                                                                  TreeNode node = new TreeNode(keyName) { Tag = string.Empty, Name = keyName };
                                                                  // The new node gets its context menu through the
                                                                  // PropertyExplorerControl kept in the tree view's
                                                                  // Tag.
                                                                  parentNode.Nodes.Add(node);
                                                                  ((PropertyExplorerControl)parentNode.TreeView.Tag).AddContextMenu(node, new EbayContentItemDrop(string.Empty, string.Empty));


                                                                  //DB-Eintrag erstellen
                                                                  cylatroEbayHtmlTemplateEigenerText newText = ebayItem.TexteFactory.HtmlTemplateTagRepository.CreateEigenerText(keyName);
                                                                  // The node first shows the key and is then
                                                                  // relabelled with the Name of the created record.
                                                                  var title = newText.Name;
                                                                  node.Text = title;
                                                              }
                                                          }
                                                      }
                                                      // The delegate yields an empty string in every case,
                                                      // including when nothing was added.
                                                      return string.Empty;
                                                  });
            return base.GetToolStripItems(type, renderData);
        }
    }
}
