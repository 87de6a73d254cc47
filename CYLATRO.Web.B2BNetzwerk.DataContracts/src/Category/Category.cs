/*
 * Serializable category tree node with an id, a level, a name and its child categories.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Category
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class Category:ICategory
    {
        [DataMember]
        public virtual int id
        {
            get;
            set;
        }
       
        [DataMember]
        public virtual int level
        {
            get;
            set;
        }

        [DataMember]
        public virtual string name
        {
            get;
            set;
        }

        /// <summary>
        /// Children are typed as ICategory, so the tree can mix implementations; the list stays
        /// null until assigned, so a leaf may hold null rather than an empty list.
        /// </summary>
        [DataMember]
        public virtual List<ICategory> children
        {
            get;
            set;
        }
    }
}
