/*
 * Turns one parsed eBay error or warning into a list row. Item ID and time come from the
 * MessageWrapper, and MessageCreator fills in severity, code and text afterwards. BeforeRender
 * colours the row by severity.
 */
using System;
using System.Drawing;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Forms.Marktplatzverwaltung.EbayFehleransicht
{
    public class Message : IMessage, IListViewCustomRendering
    {
        public Message(MessageWrapper message)
        {
            ItemId = message.ItemId;
            Zeitpunkt = message.Zeitpunkt;
        }

        /// <inheritdoc />
        public int ItemId { get; }

        /// <inheritdoc />
        public Severity Severity { get; set; }

        /// <inheritdoc />
        public string Code { get; set; }

        /// <inheritdoc />
        public DateTime Zeitpunkt { get; }

        /// <inheritdoc />
        public string LongMessage { get; set; }

        public void BeforeRender(ListViewRenderArgs args)
        {
            // Only Error gets red; Warning or any other severity falls through to yellow.
            if (Severity == Severity.Error)
            {
                args.BackgroundColor = Color.IndianRed;
                return;
            }

            args.BackgroundColor = Color.Yellow;
        }
    }
}
