/*
 * Builds a provider of tables and relations by reflecting over an object graph. The constructor
 * wraps the input as the first table (the root), then walks enumerable properties recursively,
 * adding one table per distinct collection type. After all tables exist, it links each table's
 * enumerable properties to the matching tables as relations. Tables and Relations expose read-only
 * views over the same lists that construction fills. GetTable, GetRelation and GetColumn look up
 * entries by name in those lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using evrilix.ListLabel22.DataProviders;
using JetBrains.Annotations;
using lanvaFen;
using lanvaFen.Attributes;
using lanvaFen.Extensions;
using lanvaFen.Reflection;
using JalteVan.Data;

namespace JalteVan.DataProvider
{
	internal partial class cylatroDataProvider : IDataProvider, ICanHandleUsedIdentifiers
	{
        #region Constructors
        
        [MethodImpl(MethodImplOptions.NoInlining)]
		public cylatroDataProvider(object oObject)
		{
			mRelations = new List<ITableRelation>();
			mTables = new List<ITable>();
            // The read-only wrappers are views over mTables and mRelations, not copies. Tables and
            // relations added later in the constructor still show through them.
            mReadOnlyTables = new ReadOnlyCollection<ITable>(mTables);
			mReadOnlyRelations = new ReadOnlyCollection<ITableRelation>(mRelations);

			// Tables must all exist before PopulateRelations runs, because it looks up the target
			// table of each enumerable property among them.
			CreateTables(oObject);
			PopulateRelations();
		}

		#endregion

		#region Fields

		private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(typeof(cylatroDataProvider));

		private readonly List<ITableRelation>   mRelations;
		private readonly ReadOnlyCollection<ITableRelation> mReadOnlyRelations;
		private readonly List<ITable>           mTables;
		private readonly ReadOnlyCollection<ITable>	mReadOnlyTables;

        internal ReadOnlyCollection<String> cUsedIdentifiers_collection;
		private bool mSkipImages;

		#endregion

		#region Properties

        public bool SkipImages
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get                 { return mSkipImages; }
            [MethodImpl(MethodImplOptions.NoInlining)]
			set                 { mSkipImages = value; }
        }

        private bool mIsListProject;

        public bool IsListProject
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get {return mIsListProject; }
            [MethodImpl(MethodImplOptions.NoInlining)]
			private set                 { mIsListProject = value; }
        }
		
		/// <summary>
		/// The root is whichever table CreateTables(object) adds first. Reading it before
		/// construction finishes, or after no table was added, would fail.
		/// </summary>
		public  cylatroTable                    RootTable           {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get                 { return ((cylatroTable) (mTables[0]));  }}

		public  String                      RootTableName		{
            [MethodImpl(MethodImplOptions.NoInlining)]
			get                 { return RootTable.TableName;        }}
		#endregion
		
		#region Methods
		
		/// <summary>
		/// sets the identifiers that are actually used by the project.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetUsedIdentifiers(ReadOnlyCollection<String> identifiers)
		{
            // The previous and new identifier sets are both logged before the old collection is
            // replaced.
            Log.DebugFormat("SetUsedIdentifiers IS Identifiers : {0}" , (cUsedIdentifiers_collection == null ? "<null>" : string.Join(",", cUsedIdentifiers_collection)));
            Log.DebugFormat("SetUsedIdentifiers SHALL BE Identifiers: {0}", string.Join(",", identifiers));
            cUsedIdentifiers_collection = identifiers;	
		}
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ITable GetTable(String tableName)
		{
			return mTables.FirstOrDefault(oTable => oTable.TableName == tableName);
		}
       
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ITableRelation GetRelation(String relationName)
		{
			return mRelations.FirstOrDefault(oRelation => oRelation.RelationName == relationName);
		}

		public Boolean SupportsAnyBaseTable         { 
            [MethodImpl(MethodImplOptions.NoInlining)]
			get { return false; } }
		public ReadOnlyCollection<ITable>           Tables                  {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get { return mReadOnlyTables; } }
		public ReadOnlyCollection<ITableRelation>   Relations               {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get { return mReadOnlyRelations; } }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public cylatroTableColumn GetColumn(string cColumnName)
		{
			// Only the first dot separates the table from the column. For example,
			// "Orders.Customer.Name" looks up table "Orders" and column "Customer.Name". A name
			// with no dot passes an empty column name to the table.
			string[] aParts = cColumnName.Split('.');
			String cTableName = aParts[0];
			String cColumn = String.Join(".",  aParts.Skip(1));
			cylatroTable table = (cylatroTable) mTables.FirstOrDefault(oTable => oTable.TableName == cTableName);

			if(table == null) return null;

			return table.GetColumn(cColumn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PopulateRelations()
		{
			foreach (cylatroTable t in mTables)
			{
				// Only properties reported as enumerable create relations. They are searched on
				// each table's collection type, which is where CreateTables also found them.
				foreach (NamedPropertyInfo property in PropertyFinder.Instance.GetPropertiesRecursive(t.tCollectionType, VisibleAttributeModes.AllowAttribute | VisibleAttributeModes.ForceAttribute, true, true).Where(o => o.IsEnumerable))
				{
					NamedPropertyInfo oProperty = property;
					// First throws if no table with a non-empty name has that collection type.
					// CreateTables is expected to have added one for every enumerable property
					// reached.
					var oTmp = (cylatroTable)mTables.Cast<cylatroTable>().First(oTab => oTab.tCollectionType == oProperty.CollectionType &&  oTab.TableName != EmptyTableName);
					var oCylatroTableRelation = new cylatroTableRelation(t, property, oTmp);
					// A relation is added only once per name, so the same link met from several
					// tables is stored only once.
					if (mRelations.All(oRelation => oRelation.RelationName != oCylatroTableRelation.RelationName))
						mRelations.Add(oCylatroTableRelation);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CreateTables(object o)
		{
			cylatroTable oTable;
			var data = o as System.Collections.IEnumerable;
			// An enumerable input becomes the root table directly and IsListProject is false. Any
			// other object is wrapped in SimpleWrapper as a single item and IsListProject is true.
			if (o is System.Collections.IEnumerable)
			{
				oTable= new cylatroTable(this, data);
                IsListProject = false;
            }
			else
			{
				oTable= new cylatroTable(this, new SimpleWrapper(o));
                IsListProject = true;
            }
			
			CreateTables(oTable);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CreateTables(cylatroTable o)
		{
			// This check stops the recursion. Once a table with a non-empty name has a given
			// collection type, another table of that type is dropped. Self-referencing or cyclic
			// types therefore end instead of looping, and only tables with EmptyTableName are
			// exempt from blocking.
			if (mTables.Cast<cylatroTable>().Any(table => table.TableName != EmptyTableName && table.tCollectionType == o.tCollectionType))
			{
				return;
			}

			mTables.Add(o);

			// Enumerable properties are searched on both the table's type and its collection type.
			// Each one found starts a new table, which the check above may then discard.
			Type[] collectionSet = {o.tType, o.tCollectionType};
			foreach (lanvaFen.Reflection.NamedPropertyInfo np in collectionSet.SelectMany(t => PropertyFinder.Instance.GetPropertiesRecursive(t, VisibleAttributeModes.AllowAttribute | VisibleAttributeModes.ForceAttribute, true, true).Where(p => p.IsEnumerable)))
			{
				CreateTables(new cylatroTable(this,  np.PropertyType));
			}
		}

        #endregion
    }
}
