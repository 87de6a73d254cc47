/*
 * Maps a sales channel id to its ChannelId string, empty by default.
 */
namespace CYLATRO.WMS.CloudSync.DataModel.Entities;

public class SalesChannelEntity
{
    public Guid? Id { get; set; }
    public string ChannelId { get; set; } = string.Empty;
}
