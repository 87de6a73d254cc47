/*
 * Holds a cancel reason's display name and code as a change-tracked model whose setters report
 * each assignment by property name through MarkAsChanged. The two-argument and copy constructors
 * mark both properties, and the parameterless one marks none.
 */
using Draderio.Core;

namespace Draderio.Shared.CancelReasons
{
    public class CancelReason : ModelBase
    {
        private string _name;
        private string _code;

        public string Name
        {
            get => _name;
            set
            {
                _name = value;
                MarkAsChanged(nameof(Name));
            }
        }

        public string Code
        {
            get => _code;
            set
            {
                _code = value;
                MarkAsChanged(nameof(Code));
            }
        }

        public CancelReason(string name, string code) : this()
        {
            Name = name;
            Code = code;
        }

        public CancelReason()
        {
        }

        public CancelReason(CancelReason model)
        {
            Name = model.Name;
            Code = model.Code;
        }
    }
}
