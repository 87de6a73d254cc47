// Stand-in for List & Label 22 (the report engine behind JalteVan): the named values (variables) handed to a project.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace evrilix.ListLabel22
{
    public class ElementBaseCollection : IEnumerable
    {
        private readonly List<Variable> _elements = new List<Variable>();

        public object this[string name]
        {
            get { return _elements.FirstOrDefault(v => v.Name == name)?.Value; }
            set
            {
                var element = _elements.FirstOrDefault(v => v.Name == name);
                if (element == null)
                    _elements.Add(new Variable(name, value));
                else
                    element.Value = value;
            }
        }

        public void Add(string name, object value)
        {
            this[name] = value;
        }

        public bool Contains(string name)
        {
            return _elements.Any(v => v.Name == name);
        }

        public void Clear()
        {
            _elements.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return _elements.GetEnumerator();
        }
    }
}
