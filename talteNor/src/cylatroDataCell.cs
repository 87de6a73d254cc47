/*
 * Holds one display string and a colour. ToString returns the string, and the colour is only
 * stored and returned through getColor and setColor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace talteNor
{
    public class cylatroDataCell
    {
        public cylatroDataCell(String cValue)
        {
            this.cValue = cValue;
        }

        private String cValue;
        /// <summary>
        /// Keeps default(Color), which is Color.Empty, until setColor is called.
        /// </summary>
        private Color colorValue;

        public override string ToString()
        {
            return this.cValue;
        }

        public Color getColor()
        {
            return colorValue;
        }
        public void setColor(Color col)
        {
            this.colorValue = col;
        }
    }

}
