/*
 * Adds nothing to MailFactoryBase: the constructor forwards its arguments, and by default there is
 * no base directory and VorlageMailenSignatur.KeineSignatur is used.
 */
#nullable enable

using CYLATRO.Mailing;
using CYLATRO.Ausgabe.Mailen.Factories;
using lanvaFen;
using CYLATRO.Ausgabe.Vorlagen;

namespace melveFen.Classes.Ausgabe.Mailen.Factories
{
    public class GenericMailFactory : MailFactoryBase
    {
        /// <inheritdoc />
        public GenericMailFactory(DefaultMailingOptions defaultMailingOptions, TemporaryDirectory? baseDirectory = null, VorlageMailenSignatur signaturMethoden = VorlageMailenSignatur.KeineSignatur)
            : base(defaultMailingOptions, baseDirectory, signaturMethoden)
        {
        }
    }
}
