/*
 * Supports call debugging by starting sessions, reading two stored options that decide whether
 * debugging is active and where output goes, and writing session entries to text files. Entries
 * are collected in a session and passed to WriteSession together with a path, typically the one
 * from GetDebugPath. Each ready entry becomes one file holding the request section, then the
 * result section, then any information lines. All formatting is done by the Create overloads,
 * which share one StringBuilder per entry.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.plattformen.calls.DebugSession
{
    internal class CallDebugService
    {
        public static ICallDebugSession StartSession(SessionType type)
        {
            return new CallDebugSession(type);
        }

        public static string GetDebugPath()
        {
            var startOption = new cylatroOptions("call_debug_session_start");
            // The session counts as started only when the stored value parses as Unix seconds no
            // more than 300 seconds old. For example, with now at 1000000, a stored 999800 passes
            // because 999700 <= 999800, while 999600 fails. A missing or unparseable value also
            // means not started.
            var started = startOption.ExistsInDB() 
                          && long.TryParse(startOption.cValue, out var dateTimeoutFinished) 
                          && (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds - 300 <= dateTimeoutFinished; // last five minutes

            if (started)
            {
                var pathOption = new cylatroOptions("call_debug_session_path");
                if (pathOption.ExistsInDB())
                {
                    return pathOption.cValue;
                }
            }

            // An empty string means debugging is off: the start option is missing or stale, or no
            // path is stored.
            return string.Empty;
        }
        
        public static void WriteSession(string path, ICallDebugSession session)
        {
            if (!Directory.Exists(path))
            {
                throw new CallDebugDirectoryNotExistsException(path);
            }

            // Each session gets a subfolder named by its local start time to the second, so two
            // sessions started in the same second share a folder.
            path = $"{path}\\{session.StartDateTime:dd.MM.yyyy_HH-mm-ss}";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            
            foreach (var entry in session.Entries)
            {
                // Unmarked entries are left out of the output but are not removed from the
                // session.
                if (!entry.ReadyForSaveAndDelete)
                {
                    continue;
                }
                
                // The file name is session type, request time to milliseconds and entry name, for
                // example "<type>_dd.MM.yyyy_HH-mm-ss.fff_<name>".
                var fileName = session.Type.ToString() 
                               + "_" + entry.Request.DateTime.ToString("dd.MM.yyyy_HH-mm-ss.fff") 
                               + "_" + entry.Name;
                // Removes characters that are invalid in file names, such as those an entry name
                // might contain; the dots, dashes and underscores of the date format stay.
                fileName = CleanNonFileNameCharacters(fileName);

                var sb = new StringBuilder();
                // The request is written first and the result second, so the file reads in call
                // order.
                Create(entry.Request, sb);
                // The result heading shows the result's StatusCode.
                Create(entry.Result, sb, entry.Result.StatusCode.ToString());

                if (entry.Information.Any())
                {
                    var space = Environment.NewLine;
                    sb.AppendLine($"{space}{space}Information:{space}");
                    foreach (var information in entry.Information)
                    {
                        sb.AppendLine(information);
                    }
                }

                var filePath = path + "\\" + fileName + ".txt";
                
                if (!File.Exists(filePath))
                {
                    using (File.Create(filePath))
                    {
                    }
                }

                // StreamWriter with only a path replaces any earlier content of the file. The
                // using declaration disposes, and so flushes, the writer at the end of each loop
                // pass.
                using var sw = new StreamWriter(filePath);
                sw.Write(sb);
            }
        }

        private static string CleanNonFileNameCharacters(string fileName)
        {
            var name = fileName;
            foreach (var character in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(character.ToString(), string.Empty);
            }

            return name;
        }

        /// <summary>
        /// Passes "METHOD URL" as the heading suffix, then appends the form fields after the shared
        /// sections. The fields are not tab-indented like the headers.
        /// </summary>
        private static void Create(CallDebugRequest entry, StringBuilder outputBuilder)
        {
            Create(entry, outputBuilder, entry.Method + " " + entry.Url);

            outputBuilder.AppendLine(GetAreaTitle("Fields"));
            foreach (var pair in entry.Fields)
            {
                outputBuilder.AppendLine($"{pair.Key}: {pair.Value}");
            }
        }

        [Localizable(false)]
        private static void Create(CallDebugBase entry, StringBuilder outputBuilder, string additional = "")
        {
            // The heading reads "# Request (<time>): GET <url>" for a request, or "# Result
            // (<time>): 200" for a result.
            outputBuilder.AppendLine($"# {entry.Type} ({entry.DateTime:dd.MM.yyyy HH:mm:ss.fff}): {additional}");
            CreateHeader(entry, outputBuilder);

            outputBuilder.AppendLine(GetAreaTitle("Files"));
            foreach (var pair in entry.Files)
            {
                // Carriage returns are dropped and the content is split on newlines. The lines are
                // then re-joined with CRLF and a tab, so every line of a file's content is
                // indented.
                outputBuilder.Append($"{pair.Key}: \r\n\t{string.Join("\r\n\t", pair.Value.Replace("\r", "").Split('\n'))}");
            }

            outputBuilder.AppendLine(GetAreaTitle("Content"));
            // The body is written as it was sent or received.
            outputBuilder.AppendLine("\t" + entry.Body);
        }

        private static void CreateHeader(CallDebugBase entry, StringBuilder outputBuilder)
        {
            outputBuilder.AppendLine(GetAreaTitle("Header"));
            foreach (var pair in entry.Headers)
            {
                outputBuilder.AppendLine($"\t{pair.Key}: {pair.Value}");
            }
        }

        private static string GetAreaTitle(string title)
        {
            // "Fields" becomes a tab followed by "########## FIELDS ##########"; ToUpper uses the
            // current culture.
            return $"\t########## {title.ToUpper()} ##########";
        }
    }
}
