/*
 * Prepares an XML document for output and checks form controls. GetXmlDocument first walks the
 * whole tree in EuTL2fQDqBW with findEmptyNodes, which gathers Priority nodes whose text is
 * exactly "PriorityValue" into nLOL2ehnf9R. It then removes those nodes and any element left with
 * neither child elements nor text. ValidateControl sends each control, by its runtime type, to a
 * check for that type; a NumericUpDown named nudPriority sets Priority and PriorityValid.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace melveFen.Forms.Amazon.AmazonXmlFeeds
{
    public partial class AmazonBaseValidation
    {
        #region XmlBuilder
        public XmlDocument GetXmlDocument()
        {
            // Nodes are only collected during the walk and removed afterwards, so no child list
            // changes while the recursion is iterating it.
            findEmptyNodes(EuTL2fQDqBW.ChildNodes);

            foreach (XmlNode node in nLOL2ehnf9R)
            {
                node.ParentNode.RemoveChild(node);
            }
            // The removed nodes are forgotten, so a second call does not remove them again.
            nLOL2ehnf9R.Clear();

            // Selects every element with no child elements and no text, at any depth.
            XmlNodeList nodeList = EuTL2fQDqBW.SelectNodes("//*[count(*)=0 and not(text())]");
            // Matches are found once, before any removal, so a parent that is emptied here is
            // kept: in <A><B/></A> only B is removed and an empty A remains.
            for (int i = (nodeList.Count - 1); i >= 0; i--)
            {
                nodeList[i].ParentNode.RemoveChild(nodeList[i]);
            }

            return EuTL2fQDqBW;
        }

        private void findEmptyNodes(XmlNodeList nodes)
        {
            foreach (XmlNode node in nodes)
            {
                // The match is a case-sensitive substring test, so "ItemPriority" matches but
                // "priority" does not.
                if (node.Name.Contains("Priority") || node.Name.Contains("PRIORITY"))
                {
                    // Only nodes whose text is exactly "PriorityValue" are collected.
                    if (node.InnerText == "PriorityValue")
                    {
                        nLOL2ehnf9R.Add(node);
                    }
                }

                // Matched nodes are still descended into, so nested Priority nodes are checked
                // too.
                if (node.HasChildNodes)
                {
                    findEmptyNodes(node.ChildNodes);
                }
            }
        }
        #endregion

        #region getter

        /// <summary>
        /// Any other control type returns false, and so does null, because every "is" test fails on
        /// null.
        /// </summary>
        public bool ValidateControl(Control oControl)
        {
            if (oControl is TextBox)
            {
                return ValidateTextBox((TextBox)oControl);
            }
            else if (oControl is ComboBox)
            {
                return ValidateComboBox((ComboBox)oControl);
            }
            else if (oControl is DateTimePicker)
            {
                return DateTimePicker((DateTimePicker)oControl);
            }
            else if (oControl is CheckBox)
            {
                return CheckBox((CheckBox)oControl); 
            }
            else if (oControl is NumericUpDown)
            {
                return NumericUpDown((NumericUpDown)oControl); 
            }
            else
            {
                return false;
            }
        }
        
        private bool NumericUpDown(NumericUpDown nud)
        {
            var blnReturn = false;

            // Only nudPriority is handled; any other NumericUpDown returns false and leaves
            // Priority unchanged.
            switch (nud.Name)
            {
                case "nudPriority":
                    // Priority holds the value as text, so a Value of 3 gives "3".
                    Priority = nud.Value.ToString().Replace("priority", "PRIORITY");
                    PriorityValid = blnReturn = true;
                    break;
            }
            return blnReturn;
        }
        #endregion
    }
}
