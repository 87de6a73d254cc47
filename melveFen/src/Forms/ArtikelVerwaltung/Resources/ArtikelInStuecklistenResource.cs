using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace melveFen.Forms.ArtikelVerwaltung.Resources;

[DebuggerNonUserCode]
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
internal class ArtikelInStuecklistenResource
{
	private static ResourceManager resourceMan;

	private static CultureInfo resourceCulture;

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal ArtikelInStuecklistenResource()
	{
	}

	[EditorBrowsable(EditorBrowsableState.Advanced)]
	internal static ResourceManager ResourceManager
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			if (resourceMan == null)
			{
				resourceMan = new ResourceManager("melveFen.Forms.ArtikelVerwaltung.Resources.ArtikelInStuecklistenResource", typeof(ArtikelInStuecklistenResource).Assembly);
			}
			return resourceMan;
		}
	}

	[EditorBrowsable(EditorBrowsableState.Advanced)]
	internal static CultureInfo Culture
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return resourceCulture;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			resourceCulture = value;
		}
	}

	internal static string Header_Beschreibung
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2337908), resourceCulture);
		}
	}

	internal static string Header_Doku
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2337950), resourceCulture);
		}
	}

	internal static string Header_Titel
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2337976), resourceCulture);
		}
	}

	internal static string Tabelle_AnzahlInStueckliste
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2338924), resourceCulture);
		}
	}

	internal static string Tabelle_BestandAusAnderenLagern
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2338982), resourceCulture);
		}
	}

	internal static string Tabelle_Einheit
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2339048), resourceCulture);
		}
	}

	internal static string Tabelle_Filter_Artikel
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2339082), resourceCulture);
		}
	}

	internal static string Tabelle_Gesamtbestand
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2339130), resourceCulture);
		}
	}

	internal static string Tabelle_Kontextmenue_Oeffnen
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2339176), resourceCulture);
		}
	}

	internal static string Tabelle_StuecklistenArtikelnummer
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2339236), resourceCulture);
		}
	}

	internal static string Tabelle_Stuecklistenname
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2339306), resourceCulture);
		}
	}

	internal static string Titel
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2338036), resourceCulture);
		}
	}
}
