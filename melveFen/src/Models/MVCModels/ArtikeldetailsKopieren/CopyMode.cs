/*
 * Bit flags for copying. None is 0, and Append | Replace gives 3.
 */
using System;

namespace melveFen.Models.MVCModels.ArtikeldetailsKopieren
{
	[Flags]
	public enum CopyMode
	{
		None = 0,
		Append = 1,
		Replace = 2
	}
}
