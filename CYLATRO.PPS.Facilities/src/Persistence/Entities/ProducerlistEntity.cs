#nullable enable

using System.ComponentModel.DataAnnotations;
using CYLATRO.Data.Contracts.Properties;

namespace CYLATRO.PPS.Facilities.Persistence.Entities;

/// <inheritdoc />
public class ProducerlistEntity(): ContactlistEntity
{
	/// <inheritdoc />
	[Display(ResourceType = typeof(Resources), Name = nameof(Resources.Kundenliste_Column_Kundennummer))]
	public override string Nummer { get; set; }
}
