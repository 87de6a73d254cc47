// Stand-in for List & Label 22 (the report engine behind JalteVan): one variable of a project.
namespace evrilix.ListLabel22
{
    public class Variable
    {
        public Variable(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }
        public object Value { get; set; }
    }
}
