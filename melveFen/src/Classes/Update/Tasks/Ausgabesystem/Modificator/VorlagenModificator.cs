/*
 * Rewrites the stored templates of every form type except the two label types by passing the text
 * lines of each template's project file through a caller-supplied converter. The public ModifyAll
 * walks the form types and reports progress while handing each type on. Modify repacks one zipped
 * template archive, replacing only the project file, and Convert decodes that file, applies the
 * converter and re-encodes it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Ausgabe.Vorlagen;
using prireTec.classes.Models.Ausgabe.Vorlagen.Exceptions;
using lormeDor;
using lanvaFen.Reflection;
using JetBrains.Annotations;

namespace melveFen.Classes.Update.Tasks.Ausgabesystem.Modificator
{
    internal partial class VorlagenModificator
    {
        private readonly TaltaTorress _progress = new TaltaTorress();
        [NotNull]public IProgress Progress
        {
            get { return _progress; }
        }

        public void ModifyAll([NotNull] Func<cylatroFormular.Typen, string[], string[]> converter)
        {
            // Etiketten and SonstigesEtiketten are filtered out, so this pass never hands those
            // types on.
            var allFormularTypes = Enum.GetValues(typeof(cylatroFormular.Typen)).Cast<cylatroFormular.Typen>()
                                       .Where(typ => typ != cylatroFormular.Typen.Etiketten && typ != cylatroFormular.Typen.SonstigesEtiketten)
                                       .ToList();
            var i = 0;
            foreach(var formularTyp in allFormularTypes) {
                // The percentage is set before each type is processed, using integer division: at
                // the fourth of 8 types, 3 * 100 / 8 = 37. An empty list skips the loop, so no
                // division by zero occurs.
                _progress.PercentComplete = i * 100 / allFormularTypes.Count;
                _progress.StatusMessage = string.Format("Vorlagen vom Typ {0}", EnumReader.GetDisplayName(formularTyp));
                ModifyAll(formularTyp, converter);
                ++i;
            }

            _progress.PercentComplete = 100;
            _progress.StatusMessage = "Vorgang abgeschlossen";
        }

        /// <summary>
        /// Returns a new archive that keeps entries with an accepted extension, converts the single
        /// project file and leaves out all other entries. Throws when an entry has no file name or
        /// when a second project file appears.
        /// </summary>
        [NotNull]
        private byte[] Modify([NotNull] byte[] zippedData, cylatroFormular.Typen formularTyp, [NotNull] Func<cylatroFormular.Typen, string[], string[]> converter)
        {
            bool done = false;
            byte[] outputData;
            // zipOut is disposed before ToArray runs, which writes the archive's closing records
            // into zipMemory; reading it earlier would yield an incomplete archive.
            using(var zipMemory = new MemoryStream()) {
                using(var zipOut = new ZipOutputStream(zipMemory)) {
                    zipOut.SetLevel(9);
                    using(var zipMemoryIn = new MemoryStream(zippedData))
                    using(var zipIn = new ZipFile(zipMemoryIn)) {
                        foreach(ZipEntry zipEntry in zipIn) {
                            // A directory entry ends in a separator, so its file name is empty and
                            // the whole archive is rejected.
                            var entryFilename = Path.GetFileName(zipEntry.Name);
                            if(string.IsNullOrEmpty(entryFilename)) {
                                throw new VorlageFileCorruptedException("Ungültige VLG-Datei");
                            }
                            var extension = Path.GetExtension(entryFilename);
                            // Nur dateien kopieren, die bestimmte Dateiendungen haben
                            if(!cylatroFormularVorlageDaten.IstValideErweiterung(extension)) continue;
                            // Wir brauchen unbedingt die Projektdatei
                            if(cylatroFormularVorlageDaten.IstProjektdateiErweiterung(extension)) {
                                // done is set at the first project file; an archive with no
                                // project file is not rejected and comes back without one.
                                if(done) {
                                    throw new VorlageFileCorruptedException("Mehrere Vorlagen in der Datei gefunden");
                                }
                                done = true;
                                byte[] entryData;
                                using(var dataIn = new MemoryStream()) {
                                    zipIn.GetInputStream(zipEntry).CopyTo(dataIn);
                                    entryData = Convert(dataIn.ToArray(), formularTyp, converter);
                                }
                                // The converted entry gets the current time, and Size is set to
                                // the converted length so that it matches the bytes written.
                                var dataEntry = new ZipEntry(zipEntry.Name) {DateTime = DateTime.Now, Size = entryData.Length};
                                zipOut.PutNextEntry(dataEntry);
                                using(var dataTemp = new MemoryStream(entryData)) {
                                    dataTemp.CopyTo(zipOut);
                                }
                            } else {
                                var dataEntry = new ZipEntry(zipEntry.Name) {DateTime = zipEntry.DateTime, Size = zipEntry.Size};
                                zipOut.PutNextEntry(dataEntry);
                                zipIn.GetInputStream(zipEntry).CopyTo(zipOut);
                            }
                        }
                    }
                }
                outputData = zipMemory.ToArray();
            }
            return outputData;
        }

        [NotNull]
        private static byte[] Convert([NotNull] byte[] projectData, cylatroFormular.Typen formularTyp, [NotNull] Func<cylatroFormular.Typen, string[], string[]> converter)
        {
            // Projektdateien sind entweder UTF-16LE oder CodePage 1252
            var projectDataString = Encoding.Unicode.GetString(projectData);
            // A UTF-16LE project file decodes to text starting with '['. Decoding a single-byte
            // file as UTF-16 pairs its bytes into other characters, so the check fails and code
            // page 1252 is used.
            if(!projectDataString.StartsWith("[")) {
                projectDataString = Encoding.GetEncoding(1252).GetString(projectData);
            }

            // StringSplitOptions.None keeps empty lines, so the join below rebuilds the same text
            // when the converter returns the lines unchanged.
            var projectDataLines = projectDataString.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            var convertedLines = converter(formularTyp, projectDataLines);
            // The output is always UTF-16LE, whatever encoding the input had.
            var data = Encoding.Unicode.GetBytes(string.Join(Environment.NewLine, convertedLines));
            return data;
        }
    }
}
