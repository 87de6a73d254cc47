/*
 * Builds a browsable tree from named root objects and their properties. Properties are read
 * through TypeDescriptor, recursively. Each node's Getter reads its value lazily: a root returns
 * its captured object, and a property node calls its parent's Getter and then reads the property
 * from the result. Types whose full name contains "System." become leaves. A property whose type
 * already occurs among the new node's ancestors is left out, which stops endless recursion. Every
 * level is sorted by DisplayName in the current culture.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace melveFen.Classes.Reflection
{
	internal class TypeTreeItem
	{
		/// <summary>
		/// Übergeordnetes Element.
		/// </summary>
		private TypeTreeItem Parent { get; set; }

		/// <summary>
		/// Eigenschaften.
		/// </summary>
		public TypeTreeItem[] Children { get; private set; }

		/// <summary>
		/// Typ des Objekts bzw. der Eigenschaft.
		/// </summary>
		public Type Type { get; private set; }

		/// <summary>
		/// Name.
		/// </summary>
		public string Name { get; private set; }

		/// <summary>
		/// Anzeigename.
		/// </summary>
		public string DisplayName { get; private set; }

		/// <summary>
		/// Beschreibung.
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// Flags ob dies Browsable ist.
		/// </summary>
		public bool IsBrowsable { get; private set; }

		public AttributeCollection Attributes { get; private set; }

		/// <summary>
		/// Evaluated on each call rather than cached, so it walks up to the root and always
		/// reflects the objects' current state.
		/// </summary>
		public Func<object> Getter { get; private set; }

		private TypeTreeItem()
		{
		}

		/// <summary>
		/// Pfad Zum Property
		/// </summary>
		public string Path
		{
			// PathNodes runs from this node up to the root, so Reverse puts the root first; e.g.
			// root "Kunde", child "Adresse", grandchild "Ort" gives "Kunde.Adresse.Ort".
			get { return string.Join(".", PathNodes().Reverse().Select(tti => tti.Name)); }
		}

		public string DisplayPath
		{
			get { return string.Join(".", PathNodes().Reverse().Select(tti => tti.DisplayName)); }
		}

		/// <summary>
		/// Erstellt Baum-Elemente aus einem Dictionary.
		/// </summary>
		/// <param name="oDictionary">KeyValuePair-Dictionary.</param>
		/// <returns>Sortierte Baum-Elemente.</returns>
		public static TypeTreeItem[] Create(IEnumerable<KeyValuePair<string, object>> oDictionary)
		{
			// Entries with a null value are dropped, because the node needs the value's runtime
			// type.
			var oTypeTree = oDictionary.Where(
				kvpItem => kvpItem.Value != null)
				.Select(kvpItem => Create(kvpItem.Key, kvpItem.Value, null))
				.ToArray();

			Array.Sort(oTypeTree,
				(propertyInfo1, propertyInfo2) =>
				string.Compare(propertyInfo1.DisplayName, propertyInfo2.DisplayName, StringComparison.CurrentCulture));

			return oTypeTree;
		}

		private static TypeTreeItem Create(string cName, object oObject, TypeTreeItem ttiParent)
		{
			// For a root, Type is the runtime type of the object, not a declared type, and the
			// display name is simply the key.
			var oChild = new TypeTreeItem
							 {
								 Parent = ttiParent,
								 Type = oObject.GetType(),
								 Name = cName,
								 DisplayName = cName,
								 Description = string.Empty,
								 IsBrowsable = true,
								 Attributes = TypeDescriptor.GetAttributes(oObject),
								 Getter = () => oObject
							 };

			var oChildren = new List<TypeTreeItem>();

			// String test on the full type name: System.String is a leaf, and so is a generic such
			// as System.Collections.Generic.List`1[...], even when its element type is not a
			// System type.
			if (!oChild.Type.ToString().Contains("System."))
			{
				foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(oChild.Type))
				{
					// The check covers only the ancestors of the new node, not the node itself.
					// E.g. a root of type A with a property of type A still gets that child, but
					// the child's own A-typed properties are skipped, since the root is then an
					// ancestor.
					Type tChildType = pd.PropertyType;
					// Nur einmalig ist die Type in einem Baum enthalten
					if (!oChild.Parents().Any(ttiTmp => ttiTmp.Type == tChildType))
					{
						oChildren.Add(Create(pd, oChild));
					}
				}
			}

			oChild.Children = oChildren.ToArray();

			Array.Sort(oChild.Children,
				(propertyInfo1, propertyInfo2) =>
				string.Compare(propertyInfo1.DisplayName, propertyInfo2.DisplayName, StringComparison.CurrentCulture));

			return oChild;
		}

		private static TypeTreeItem Create(PropertyDescriptor pd, TypeTreeItem ttiParent)
		{
			// An empty DisplayName falls back to the property name, and a null Description becomes
			// empty, so later sorting and joining never meet null.
			var oChild = new TypeTreeItem
							 {
								 Parent = ttiParent,
								 Type = pd.PropertyType,
								 Name = pd.Name,
								 DisplayName = string.IsNullOrEmpty(pd.DisplayName) ? pd.Name : pd.DisplayName,
								 Description = pd.Description ?? string.Empty,
								 IsBrowsable = pd.IsBrowsable,
								 Attributes = pd.Attributes,
								 Getter = () => pd.GetValue(ttiParent.Getter())
							 };

			var oChildren = new List<TypeTreeItem>();

			if (!oChild.Type.ToString().Contains("System."))
			{
				foreach (PropertyDescriptor pdChild in TypeDescriptor.GetProperties(oChild.Type))
				{
					Type tChildType = pdChild.PropertyType;
					// Nur einmalig ist die Type in einem Baum enthalten
					if (!oChild.Parents().Any(ttiTmp => ttiTmp.Type == tChildType))
					{
						oChildren.Add(Create(pdChild, oChild));
					}
				}
			}

			oChild.Children = oChildren.ToArray();

			Array.Sort(oChild.Children,
				(propertyInfo1, propertyInfo2) =>
				string.Compare(propertyInfo1.DisplayName, propertyInfo2.DisplayName, StringComparison.CurrentCulture));
			
			return oChild;
		}

		/// <summary>
		/// Debug Ausgabe.
		/// </summary>
		public void DebugOut(int nLevel)
		{
			// Each level of depth indents the line by two spaces, so the printout mirrors the
			// tree.
			for (int i = 0; i < nLevel; i++)
			{
				Debug.Write("  ");
			}

			Debug.WriteLine("{0} ({1})", Name, DisplayName);

			foreach (var oChild in Children)
			{
				oChild.DebugOut(nLevel + 1);
			}
		}

		/// <summary>
		/// Gibt alle möglichen Child-Items zurück.
		/// </summary>
		public IEnumerable<TypeTreeItem> All
		{
			get
			{
				// Pre-order depth-first: a node comes before its children, and the children follow
				// in their sorted order.
				yield return this;

				foreach (TypeTreeItem oProperty in Children)
				{
					foreach (TypeTreeItem childTypeInfo in oProperty.All)
					{
						yield return childTypeInfo;
					}
				}
			}
		}

		/// <summary>
		/// Gibt alle möglichen Child-Items zurück.
		/// </summary>
		public IEnumerable<TypeTreeItem> Where(Predicate<TypeTreeItem> oPredicate)
		{
			if (!IsBrowsable)
			{
				yield return null;
				yield break;
			}

			yield return this;

			foreach (TypeTreeItem oProperty in Children)
			{
				// A non-browsable child is skipped together with its whole subtree.
				if (!oProperty.IsBrowsable)
					continue;
				
				foreach (TypeTreeItem childTypeInfo in oProperty.Where(oPredicate))
				{
					yield return childTypeInfo;
				}
			}
		}

		/// <summary>
		/// Erzeugt anhand des Pfades einen Liste aller nötigen Items.
		/// </summary>
		/// <returns>Liste der Nodes, die den Pfad ergeben.</returns>
		internal IEnumerable<TypeTreeItem> PathNodes()
		{
			// Yields this node first and then each ancestor up to the root.
			yield return this;
			foreach (TypeTreeItem ttiTmp in Parents())
			{
				yield return ttiTmp;
			}
		}

		private IEnumerable<TypeTreeItem> Parents()
		{
			if (Parent == null)
				yield break;

			yield return Parent;
			foreach (TypeTreeItem oParent in Parent.Parents())
			{
				yield return oParent;
			}
		}
	}
}
