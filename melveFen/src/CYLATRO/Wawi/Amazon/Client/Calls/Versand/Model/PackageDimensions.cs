namespace CYLATRO.Wawi.Amazon.Client.Calls.Versand.Model
{
    /// <summary>
    /// The size of a package that Amazon's shipping services are asked for.
    /// </summary>
    public class PackageDimensions
    {
        public decimal Length { get; set; }

        public decimal Width { get; set; }

        public decimal Height { get; set; }
    }
}
