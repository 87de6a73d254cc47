using System.Collections.Generic;
using System.Linq;

using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAbgleichAngebotsListe;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository.SqlBuilder;

using melveFen.Classes.ListView;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonAbgleichAngebotsListe.Models
{
	/// <summary>
	/// DataSource für Amazon Abgleich für Angebote
	/// </summary>
	public class AmazonAbgleichAngeboteDataSource : CustomListViewDataSourceBase<AmazonAbgleichAngebotViewModel, AmazonAbgleichAngebotsFilter>
	{
		/// <summary>
		/// One repository instance serves every load of this data source.
		/// </summary>
		private readonly AmazonAbgleichAngebotsRepository _amazonAbgleichAngebotsRepository = new AmazonAbgleichAngebotsRepository();

		/// <summary>
		/// Erstellt die <see cref="AmazonAbgleichAngeboteDataSource"/>.
		/// </summary>
		internal AmazonAbgleichAngeboteDataSource() : base(new AmazonAbgleichAngebotsFilter())
		{
		}

		/// <summary>
		/// Lädt die Daten der Amazon Angebote gefiltert
		/// </summary>
		/// <returns></returns>
		protected override IEnumerable<AmazonAbgleichAngebotViewModel> GetDataInternal()
		{
			// The filter is passed once per load and Select is lazy, so the view models are built
			// only when the base class enumerates the result.
			return _amazonAbgleichAngebotsRepository.FindAll(Filter).Select((AmazonAbgleichAngebotBase ebayAngebot) =>
			{
				return new AmazonAbgleichAngebotViewModel(ebayAngebot);
			});
		}
	}
}
