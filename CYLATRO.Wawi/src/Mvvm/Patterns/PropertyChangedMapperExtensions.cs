namespace CYLATRO.Mvvm.Patterns
{
    public static class PropertyChangedMapperExtensions
    {
        /// <summary>
        /// A mapper that keeps properties of <paramref name="target"/> in step with <paramref name="source"/>.
        /// </summary>
        public static PropertyChangedMapper<TSource, TTarget> CreatePropertyChangedMapper<TSource, TTarget>(this TTarget target, TSource source)
        {
            return new PropertyChangedMapper<TSource, TTarget>(source, target);
        }
    }
}
