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
            findEmptyNodes(EuTL2fQDqBW.ChildNodes);

            // Removal runs after the full scan so the tree is never changed while findEmptyNodes
            // walks it.
            foreach (XmlNode node in nLOL2ehnf9R)
            {
                EuTL2fQDqBW.RemoveChild(node);
            }

            // Selects every element with no child elements, at any depth; text-only leaves match
            // too.
            XmlNodeList nodeList = EuTL2fQDqBW.SelectNodes("//*[count(*)=0]");
            // Iterates backwards so removing a node never shifts the index of one still to be
            // visited; each node's own parent is used because matches lie at any depth.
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
                if (node.Name.Contains("Priority") || node.Name.Contains("PRIORITY"))
                {
                    // Only nodes whose value is exactly "PriorityValue" are collected; element
                    // nodes have a null Value.
                    if (node.Value == "PriorityValue")
                    {
                        nLOL2ehnf9R.Add(node);
                    }
                }

                if (node.HasChildNodes)
                {
                    findEmptyNodes(node.ChildNodes);
                }
            }
        }
        #endregion

        #region getter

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
                // Any other control type counts as invalid.
                return false;
            }
        }
        
        private bool NumericUpDown(NumericUpDown nud)
        {
            var blnReturn = false;

            switch (nud.Name)
            {
                case "nudPriority":
                    Priority = nud.Value.ToString().Replace("priority", "PRIORITY");
                    PriorityValid = blnReturn = true;
                    break;
            }
            // Any NumericUpDown not named "nudPriority" returns false and leaves Priority
            // unchanged.
            return blnReturn;
        }
        #endregion
    }
}
