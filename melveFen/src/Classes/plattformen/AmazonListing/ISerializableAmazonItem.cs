/*
 * Serializable shape of an Amazon listing item, with each persisted property tagged by a
 * protobuf-net ProtoMember field number. It holds the item's identity and array position, its
 * category and group names, its display and layout flags, and its unit-of-measure links. It also
 * holds the required, recommended and optional markers, the image and price flags, the valid
 * values, the validation tests, and the current Wert.
 */
using System.Collections.Generic;
using melveFen.Models.MVCModels.Amazon.AmazonListing;
using ProtoBuf;

namespace melveFen.Classes.plattformen.AmazonListing
{
    
    public interface ISerializableAmazonItem
    {
        /// <summary>
        /// Tag 1; a list of string pairs, the same shape that
        /// IAmazonGroup.GetGueltigeWerteOfVariationTheme returns.
        /// </summary>
        [ProtoMember(1)]
        List<KeyValuePair<string, string>> GueltigeWerte { get; set; }
        /// <summary>
        /// Getter only, so users of the interface can change the list's contents but cannot replace
        /// the list.
        /// </summary>
        [ProtoMember(2)]
        List<KeyValuePair<string, string>> ValidationTestsAndErrorTexts { get; }

        [ProtoMember(3)]
        string Id { get; set; }
        
        [ProtoMember(4)]
        string UserControlType { get; set; }
        
        [ProtoMember(5)]
        string AmazonCategory { get; set; }
        
        [ProtoMember(6)]
        string AmazonCategoryWithoutMinus { get; set; }
        
        [ProtoMember(7)]
        string GroupNameVorlage { get; set; }
        
        [ProtoMember(8)]
        string GroupNameDatendefinitionen { get; set; }
        /// <summary>
        /// Tags jump from 8 to 10; since a tag identifies a field on the wire, renumbering one
        /// makes data written under the old number unreadable.
        /// </summary>
        [ProtoMember(10)]
        string DisplayName { get; set; }
        
        [ProtoMember(11)]
        string DisplayNameOhneIndex { get; set; }

        [ProtoMember(12)]
        int FormRowNumber { get; set; }
        
        [ProtoMember(13)]
        bool IsArray { get; set; }
        
        [ProtoMember(14)]
        bool IsFirstElementOfArray { get; set; }
        
        [ProtoMember(15)]
        string IdOhneIndex { get; set; }
        
        [ProtoMember(16)]
        int IndexOfArray { get; set; }
        
    
        /// <summary>
        /// Tag 17 is skipped as well; a new member needs a number not used here, such as 40.
        /// </summary>
        [ProtoMember(18)]
        bool HasTableLayout { get; set; }
        
        [ProtoMember(19)]
        string LabelForItemWithTableLayout { get; set; }
        
        [ProtoMember(20)]
        bool HasUnitOfMeasure { get; set; }
        
        [ProtoMember(21)]
        bool HasUnitOfLength { get; set; }
        
        [ProtoMember(22)]
        bool HasUnitOfWeight { get; set; }
        
        [ProtoMember(23)]
        string UnitOfMeasure { get; set; }

        [ProtoMember(24)]
        string InsteadRenderedUnitOfMeasure
        {
            get; set;
        }
        
        [ProtoMember(25)]
        bool IsUnitOfMeasure { get; set; }
        
        [ProtoMember(26)]
        string UnitOfMeasureOf { get; set; }
        
        [ProtoMember(27)]
        bool RenderItem { get; set; }
        
        [ProtoMember(28)]
        bool IsRendered { get; set; }
        
        [ProtoMember(29)]
        string DifferentIdInHtml { get; set; }
        
        [ProtoMember(30)]
        bool HasDifferentIdInHtml { get; set; }
   
        [ProtoMember(31)]
        string AngabeObErforderlich { get; set; }
        
        [ProtoMember(32)]
        bool IsErfordelich { get; set; }
        
        [ProtoMember(33)]
        bool IsEmpfohlen { get; set; }
        
        [ProtoMember(34)]
        bool IsOptional { get; set; }
        
        [ProtoMember(35)]
        string DefinitionUndVerwendung { get; set; }
        
        [ProtoMember(36)]
        bool IsAnImage { get; set; }
        [ProtoMember(37)]
        bool IsAPrice { get; set; }
        [ProtoMember(38)]
        bool IsInvisible { get; set; }
        /// <summary>
        /// Tag 39 is the highest number in use.
        /// </summary>
        [ProtoMember(39)]
        string Wert { get; set; }
        /// <summary>
        /// Unlike every other member, Sort has no ProtoMember, so it gets no field number in the
        /// protobuf mapping.
        /// </summary>
        int Sort { get; set; }
    }
    
    
}
