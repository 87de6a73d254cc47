/*
 * Turns a settings object into XML text and back with XmlSerializer; the indent flag fixed at
 * construction changes only the written layout, never what is read.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace CYLATRO.Wawi.Leitcode.Core.Data.Settings {
    /// <summary>
    /// Writes and reads the Leitcode settings as XML without declaration and namespaces.
    /// </summary>
    public class SettingsSerializer {
        private readonly bool _indent;

        public SettingsSerializer(bool indent) {
            _indent = indent;
        }

        public string Serialize(object settings) {
            var namespaces = new XmlSerializerNamespaces();
            // Mapping the empty prefix to the empty namespace stops XmlSerializer from writing its
            // default xsi and xsd declarations on the root element.
            namespaces.Add(string.Empty, string.Empty);

            using (var text = new StringWriter()) {
                using (var writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true, Indent = _indent })) {
                    new XmlSerializer(settings.GetType()).Serialize(writer, settings, namespaces);
                }
                // The XmlWriter was disposed just above, which flushes its buffered output into
                // the StringWriter before the text is taken.
                return text.ToString();
            }
        }

        /// <summary>
        /// T must match the root element that Serialize wrote; otherwise XmlSerializer throws
        /// InvalidOperationException.
        /// </summary>
        public T Deserialize<T>(string xml) {
            using (var reader = new StringReader(xml)) {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }
    }
}
