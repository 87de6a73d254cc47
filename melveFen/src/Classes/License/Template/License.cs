using System;

namespace melveFen.Classes.License.Template
{
    /// <summary>
    /// The licence of one application as the licence server lists it.
    /// </summary>
    public class License
    {
        /// <summary>When the licence ends.</summary>
        public DateTime dExpires { get; set; }
    }
}
