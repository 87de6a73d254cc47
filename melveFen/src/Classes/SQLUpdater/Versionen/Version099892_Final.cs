/*
 * Partial SqlUpdaterVersion subclass giving this version as the number 99892 and as the dotted
 * text "0.9.9892".
 */
using System;
using melveFen.Classes.ObjektKlassen;
using System.Windows.Forms;
using mellaRel.ObjectClasses;
using mellaRel.Settings;
using lanvaFen; 

namespace melveFen.Classes.SQLUpdater.Versionen
{
	internal partial class Version099892_Final : SqlUpdaterVersion
	{
		public override int Version
		{
			// Same digits as cVersion read as one number: "0.9.9892" gives 099892, which is 99892.
			get { return 99892; }
		}

        protected override string cVersion
        {
            get { return "0.9.9892"; }
        }
	}
}
