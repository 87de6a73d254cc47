// Stand-in for the banking SDK's SWIFT parse error (not served by NuGet): what was wrong, in which line and field.
using System;

namespace Galvira.Swift
{
    public class SwiftException : Exception
    {
        public SwiftException(string code, int line, string field, string message)
            : base(message)
        {
            Code = code;
            Line = line;
            Field = field;
        }

        public string Code { get; }

        public int Line { get; }

        public string Field { get; }
    }
}
