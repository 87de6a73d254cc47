/*
 * Copies one stored query-overview entity into the read-only ICustomQueryOverview shape. The
 * numeric key becomes the string Id, kParent becomes Gruppe, and ToolTip is always null.
 */
using prireTec.classes.solsaTec;

namespace melveFen.Classes.CustomQueryOverview
{
	class CustomQueryOverview : ICustomQueryOverview
	{
		
		public CustomQueryOverview(cylatroCustomerqueryoverview entity)
		{
			Id = entity.kCustomerQueryOverview.ToString();
			Name = entity.cName;
			Icon = entity.bIcon;
			Gruppe = entity.kParent;
			SqlText = entity.cQueryText;
			Sort = entity.nSort;
			ToolTip = null;
		}
		
		public string Id { get; }
		
		public string Name { get; }
		
		public byte[] Icon { get; }
		
		public int Gruppe { get; }
		
		public string SqlText { get; }
		
		public int Sort { get; }
		
		public string ToolTip { get; }
	}
}
