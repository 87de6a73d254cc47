/*
 * Plain transfer object for an image attached to something by RelationId and RelationType, with
 * sort order, remote URL, name and localized alt texts.
 */
using System.Collections.Generic;
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.Image
{
    public class B2BImageDto
    {
        public int Id { get; set; }
        public string RelationId { get; set; }
        public int Sort { get; set; }
        public string RemoteUrl { get; set; }
        public string RelationType { get; set; }
        public List<B2BImageI18nDto> I18ns { get; set; }
        public string Name { get; set; }    
    }
}
