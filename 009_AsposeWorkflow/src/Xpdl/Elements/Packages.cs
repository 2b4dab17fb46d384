/*
 * Typed collection of Package objects built on XpdlCollectionImpl and created with an owning
 * parent. Add, Insert and Remove raise a property-change notification through FirePropertyChange
 * before changing the underlying List, but the indexer setter does not. The nested enumerator
 * gives typed Current values for foreach.
 */
using System;
using Aspose.Workflow.Xpdl;
using Aspose.Workflow.Xpdl.Elements;
using Aspose.Workflow.Xpdl.Impl;

namespace Aspose.Workflow.Xpdl.Elements
{
	[Serializable]
	public class Packages:XpdlCollectionImpl
	{
		#region Public Methods
		
		public  Packages(IParent parent) : base (parent,typeof(Package))
		{
			// nothing by default
		}

		public  Packages(IParent parent,Packages val) : base (parent,typeof(Package))
		{
			// Copies through Add, so each item raises its own notification.
			AddRange(val);
		}
		public  Packages(IParent parent, Package[] val) : base (parent,typeof(Package))
		{
			AddRange(val);
		}
		
		public Package this[int index] 
		{
			get 
			{
				return (Package) List[index];
			}
			set 
			{
				List[index] = value;
			}
		}
		public int Add (Package val)
		{
			// Passes null as the old value and the package as the new value, and fires before
			// List.Add runs.
			FirePropertyChange("Add", null, val); // notify property changes
			return List.Add(val);
		}
		public void AddRange(Package[] val)
		{
			// A null array throws NullReferenceException at val.Length.
			for(int i=0;i<val.Length;i++)
			{
				this.Add(val[i]);
			}
		}
		public void AddRange(Packages val)
		{
			for(int i=0; i <val.Count; i++)
			{
				this.Add(val[i]);
			}
		}
		public bool Contains(Package val)
		{
			return List.Contains(val);
		}
		public void CopyTo(Package[] array, int index)
		{
			List.CopyTo(array, index);
		}
		public int IndexOf(Package val)
		{
			return List.IndexOf(val);
		}
		public void Insert(int index, Package val)
		{
			// Insert reports under the same "Add" name that Add uses.
			FirePropertyChange("Add", null, val); // notify property changes
			List.Insert(index, val);
		}

		public PackageEnumerator GetEnumerator()
		{
			return new PackageEnumerator(this);
		}

		public void Remove(Package val)
		{
			FirePropertyChange("Remove", val , null); // notify property changes
			List.Remove(val);
		}

		#endregion
		
		#region PackageEnumerator
		public class PackageEnumerator : System.Collections.IEnumerator
		{
			public PackageEnumerator(Packages mappings)
			{
				temp = mappings;
				// temp is typed as IEnumerable, so this calls the inherited interface method.
				// Calling Packages.GetEnumerator here would construct another PackageEnumerator.
				baseEnumerator = temp.GetEnumerator();
			}

			public Package Current
			{
				get{return (Package) (baseEnumerator.Current);}
			}

			object System.Collections.IEnumerator.Current
			{
				get{return baseEnumerator.Current;}
			}

			public bool MoveNext()
			{
				return baseEnumerator.MoveNext();
			}
			
			public void Reset()
			{
				baseEnumerator.Reset();
			}

			private System.Collections.IEnumerator baseEnumerator;
			private System.Collections.IEnumerable temp;
		}		
		#endregion
		
	}
}
