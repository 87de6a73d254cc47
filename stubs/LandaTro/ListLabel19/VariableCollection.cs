// Stand-in for List & Label 19 (the older report engine behind JalteVan's DruckEngine): the variables of a project.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace evrilix.ListLabel19
{
    public class VariableCollection : IEnumerable
    {
        private readonly List<Variable> _variables = new List<Variable>();

        public object this[string name]
        {
            get { return _variables.FirstOrDefault(v => v.Name == name)?.Value; }
            set
            {
                var variable = _variables.FirstOrDefault(v => v.Name == name);
                if (variable == null)
                    _variables.Add(new Variable { Name = name, Value = value });
                else
                    variable.Value = value;
            }
        }

        public void Clear()
        {
            _variables.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return _variables.GetEnumerator();
        }
    }
}
