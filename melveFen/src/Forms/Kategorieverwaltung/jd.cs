namespace melveFen.Forms.Kategorieverwaltung
{
    /// <summary>
    /// A plain value as an entry of a choice box, shown as its text: the category details put an empty one first in
    /// the shipping class and goods group boxes, so that none can be chosen.
    /// </summary>
    public class jd<T>
    {
        public jd(T value)
        {
            Value = value;
        }

        public T Value { get; }

        public override string ToString()
        {
            return Value?.ToString() ?? "";
        }
    }
}
