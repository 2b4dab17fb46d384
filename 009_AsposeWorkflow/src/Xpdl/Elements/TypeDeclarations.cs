/*
 * Provides a typed list of TypeDeclaration items on top of XpdlCollectionImpl, which receives the
 * owning parent and the item type. Add, Insert and Remove raise FirePropertyChange before the
 * underlying List changes, passing the new item for adds and the old item for removes. The indexer
 * setter raises no notification. Both AddRange overloads go through Add, so each copied item
 * raises its own notice.
 */
using System;

namespace Aspose.Workflow.Xpdl.Elements
{
	[Serializable]
	public class TypeDeclarations : Impl.XpdlCollectionImpl
	{
		public TypeDeclarations( IParent parent ) : base( parent, typeof( TypeDeclaration ) ) { }
		/// <summary>
		/// Lets a subclass register a different item type with the base collection.
		/// </summary>
		public TypeDeclarations( IParent parent, Type type ) : base( parent, type ) { }

		public TypeDeclarations( IParent parent, TypeDeclarations val ) : base( parent, typeof( TypeDeclaration ) )
		{
			AddRange( val );
		}
		public TypeDeclarations( IParent parent, TypeDeclaration[] val ) : base( parent, typeof( TypeDeclaration ) )
		{
			AddRange( val );
		}
		public TypeDeclaration this[int index]
		{
			get { return ( TypeDeclaration ) List[ index ]; }
			set { List[ index ] = value; }
		}
		public int Add( TypeDeclaration val )
		{
			FirePropertyChange( "Add", null, val );
			return List.Add( val );
		}
		public void AddRange( TypeDeclaration[] val )
		{
			for ( int i = 0; i < val.Length; i++ )
			{
				Add( val[ i ] );
			}
		}
		public void AddRange( TypeDeclarations val )
		{
			for ( int i = 0; i < val.Count; i++ )
			{
				Add( val[ i ] );
			}
		}
		public bool Contains( TypeDeclaration val )
		{
			return List.Contains( val );
		}
		public void CopyTo( TypeDeclaration[] array, int index )
		{
			List.CopyTo( array, index );
		}
		public int IndexOf( TypeDeclaration val )
		{
			return List.IndexOf( val );
		}
		/// <summary>
		/// The notice is named "Add", so listeners cannot tell an insert from an append.
		/// </summary>
		public void Insert( int index, TypeDeclaration val )
		{
			FirePropertyChange( "Add", null, val );
			List.Insert( index, val );
		}
		/// <summary>
		/// Returning the nested type lets foreach over this collection get a TypeDeclaration from
		/// Current without a cast at the call site.
		/// </summary>
		public DefinedTypeEnumerator GetEnumerator()
		{
			return new DefinedTypeEnumerator( this );
		}
		public void Remove( TypeDeclaration val )
		{
			FirePropertyChange( "Remove", val, null );
			List.Remove( val );
		}
		public class DefinedTypeEnumerator : System.Collections.IEnumerator
		{
			System.Collections.IEnumerator baseEnumerator;
			System.Collections.IEnumerable temp;
			public DefinedTypeEnumerator( TypeDeclarations mappings )
			{
				this.temp = mappings;
				this.baseEnumerator = temp.GetEnumerator();
			}
			public	TypeDeclaration Current
			{
				get
				{
					// An item that is not a TypeDeclaration makes this cast throw.
					return ( TypeDeclaration ) baseEnumerator.Current;
				}
			}
			object System.Collections.IEnumerator.Current
			{
				get
				{
					return baseEnumerator.Current;
				}
			}
			public bool MoveNext()
			{
				return baseEnumerator.MoveNext();
			}
			public void Reset()
			{
				baseEnumerator.Reset();
			}
		}
	}
}
