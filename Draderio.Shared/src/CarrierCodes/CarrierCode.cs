/*
 * Holds a carrier's display name and code as a change-tracked model. Each setter passes its
 * property name to MarkAsChanged, so the two-argument and copy constructors leave both fields
 * marked, while a default instance has none marked.
 */
using Draderio.Core;

namespace Draderio.Shared.CarrierCodes
{
    public class CarrierCode : ModelBase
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

        public CarrierCode(string name, string code) : this()
        {
            Name = name;
            Code = code;
        }

        public CarrierCode()
        {
        }

        public CarrierCode(CarrierCode model)
        {
            Name = model.Name;
            Code = model.Code;
        }
    }
}
