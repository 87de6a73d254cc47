/*
 * Wraps a supplier contact record so that it can be shown as a row in a list view. Every property
 * reads its value from the wrapped record when accessed, so the record's current values are shown.
 * The Display attributes take their captions from EinkaufResources. The ListViewColumn attributes
 * set each column's position and pixel width.
 */
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms.Einkaufsverwaltung.Resources;
using prireTec.classes.solsaTec;
using System.ComponentModel.DataAnnotations;

namespace melveFen.Forms.Einkaufsverwaltung.Lieferantenliste.Models
{
    public class AnsprechpartnerViewModel
    {
        /// <summary>
        /// The wrapped record, fixed by the constructor. Every property reads from it.
        /// </summary>
        private readonly cylatroAnsprechpartner ansprechpartner;

        public AnsprechpartnerViewModel( cylatroAnsprechpartner ansprechpartner )
        {
            this.ansprechpartner = ansprechpartner;
        }

        /// <summary>
        /// The two keys carry no ListViewColumn attribute, unlike the other properties here. They
        /// identify the contact and its supplier without taking up a column.
        /// </summary>
        public int AnsprechpartnerKey =>
            this.ansprechpartner.kAnsprechpartner;

        public int LieferantKey =>
            this.ansprechpartner.kLieferant;

        /// <summary>
        /// DisplayIndex values run from 1 to 8 but do not follow declaration order. Tel is 5, Mobil
        /// is 6, Mail is 7 and Fax is 8, even though Fax is declared before Mail and Mobil. Edit
        /// the indices, not the member order, to move a column.
        /// </summary>
        [Display( ResourceType = typeof( EinkaufResources ), Name = "ListViewColumn_Anrede" )]
        [ListViewColumn( "Anrede", DisplayIndex = 1, Width = 46 )]
        public string Anrede =>
            this.ansprechpartner.cAnrede;

        [Display( ResourceType = typeof( EinkaufResources ), Name = "ListViewColumn_Lieferant_Vorname" )]
        [ListViewColumn( "Vorname", DisplayIndex = 2, Width = 107 )]
        public string Vorname =>
            this.ansprechpartner.cVorName;

        [Display( ResourceType = typeof( EinkaufResources ), Name = "ListViewColumn_Lieferant_Name" )]
        [ListViewColumn( "Name", DisplayIndex = 3, Width = 117 )]
        public string Name =>
            this.ansprechpartner.cName;

        [Display( ResourceType = typeof( EinkaufResources ), Name = "ListViewColumn_Abteilung" )]
        [ListViewColumn( "Abteilung", DisplayIndex = 4, Width = 90 )]
        public string Abteilung =>
            this.ansprechpartner.cAbteilung;

        [Display( ResourceType = typeof( EinkaufResources ), Name = "ListViewColumn_Telefon" )]
        [ListViewColumn( "Tel", DisplayIndex = 5, Width = 150 )]
        public string Tel =>
            this.ansprechpartner.cTel;

        [Display( ResourceType = typeof( EinkaufResources ), Name = "ListViewColumn_Fax" )]
        [ListViewColumn( "Fax", DisplayIndex = 8, Width = 150 )]
        public string Fax =>
            this.ansprechpartner.cFax;

        [Display( ResourceType = typeof( EinkaufResources ), Name = "ListViewColumn_EMail" )]
        [ListViewColumn( "Mail", DisplayIndex = 7, Width = 150 )]
        public string Mail =>
            this.ansprechpartner.cMail;

        [Display( ResourceType = typeof( EinkaufResources ), Name = "ListViewColumn_Mobil" )]
        [ListViewColumn( "Mobil", DisplayIndex = 6, Width = 150 )]
        public string Mobil =>
            this.ansprechpartner.cMobil;
    }
}
