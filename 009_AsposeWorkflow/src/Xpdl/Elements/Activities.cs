using System;
using System.Collections;

namespace Aspose.Workflow.Xpdl.Elements
{

	#region ActivityCollection
	/// <summary>
	/// ActivityCollection 活动节点集
	/// </summary>
	[Serializable]
	public class Activities : Impl.XpdlCollectionImpl
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="parent">父节点</param>
		public Activities(Aspose.Workflow.Xpdl.IParent parent):base(parent,typeof(Activity)){}
		/// <summary>
		/// The type argument lets a subclass collection declare a different element type to the
		/// base.
		/// </summary>
		public Activities(Aspose.Workflow.Xpdl.IParent parent,Type type):base(parent,type){}

		/// <summary>
		/// 当前指定的活动节点
		/// </summary>
		public Activity this[int index] 
		{
			get { return (Activity) List[index]; }
			set {List[index] = value;}
		}

		/// <summary>
		/// 将一个指定活动节点增加到当前活动节点集
		/// </summary>
		/// <param name="val">指定的活动节点</param>
		/// <returns></returns>
		public int Add(Activity val) 
		{
			// The change is raised before the item is added, so listeners see the collection
			// without the new activity.
			FirePropertyChange("Add",null,val);
		    return List.Add(val);
		}
		/// <summary>
		/// 将一个数组的活动节点增加到当前活动节点集
		/// </summary>
		/// <param name="val">指定的活动节点集</param>
		public void AddRange(Activity[] val) 
		{
			// A null array throws here; null entries in the array are added as they are.
			for (int i = 0; i < val.Length; i++) 
			{
				Add(val[i]);
			}
		}

		/// <summary>
		/// 将一个活动节点集增加到当前活动节点集
		/// </summary>
		/// <param name="val">指定的活动节点集</param>
		public void AddRange(Activities val) 
		{
			for (int i = 0; i < val.Count; i++) 
			{
				Add(val[i]);
			}
		}

		/// <summary>
		/// 确定当前活动节点集是否含有指定的活动节点
		/// </summary>
		/// <param name="val">指定的活动节点</param>
		/// <returns>如果找到指定的活动节点，则为 true；否则为 false</returns>
		public bool Contains(Activity val) 
		{
			return List.Contains(val);
		}

		/// <summary>
		/// 将当前活动节点集复制到指定的数组
		/// </summary>
		/// <param name="array">目标数据，当前活动节点集的元素将被复制到其中</param>
		/// <param name="index">目标数组从零开始的索引，将在此处开始复制</param>
		public void CopyTo(Activity[] array, int index) 
		{
			List.CopyTo(array, index);
		}

		/// <summary>
		/// 获取指定对象在当前活动节点集中的索引
		/// </summary>
		/// <param name="val">指定活动节点（可为空引用）</param>
		/// <returns>指定对象在活动节点集中的索引（如果找到）；否则为 -1</returns>
		public int IndexOf(Activity val) 
		{
			return List.IndexOf(val);
		}

		/// <summary>
		/// 将一个指定的活动节点插入到当前活动节点集中
		/// </summary>
		/// <param name="index">应插入 value 的从零开始的索引</param>
		/// <param name="val">要插入的活动节点</param>
		public void Insert(int index, Activity val) 
		{
			// Insert raises the same "Add" event as Add, so listeners cannot tell an insert from
			// an append.
			FirePropertyChange("Add",null,val);
			List.Insert(index, val);
		}

		/// <summary>
		/// 返回活动节点集的枚举数
		/// </summary>
		/// <returns>可以用于返回枚举该集内容的 IEnumerator 对象</returns>
		public ActivityEnumerator GetEnumerator() 
		{
			return new ActivityEnumerator(this);
		}

		/// <summary>
		/// 删除指定的 活动节点 对象。
		/// </summary>
		/// <param name="val">指定活动节点</param>
		public void Remove(Activity val) 
		{
			// Remove raises the event even when the activity is not in the collection.
			FirePropertyChange("Remove",val,null);
			List.Remove(val);
		}
		#region ActivityEnumerator
		/// <summary>
		/// Provides the ability to iterate through the activity dimension tables collection by exposing 
		/// the IEnumerator interface.
		/// </summary>
		public class ActivityEnumerator : IEnumerator 
		{
			/// <summary>
			/// Wraps the base enumerator so foreach yields typed Activity values; changing the
			/// collection during iteration invalidates it.
			/// </summary>
			private System.Collections.IEnumerator baseEnumerator;
			private System.Collections.IEnumerable temp;
			
			/// <summary>
			/// 构造函数
			/// </summary>
			/// <param name="mappings"></param>
			public ActivityEnumerator(Activities mappings) 
			{
				temp = mappings;
				baseEnumerator = temp.GetEnumerator();
			}
			
			public Activity Current 
			{
				get { return  (Activity)(baseEnumerator.Current);}
			}

			object IEnumerator.Current 
			{
				get { return baseEnumerator.Current;}
			}

			public bool  MoveNext() 
			{
				return baseEnumerator.MoveNext();
			}

			public void  Reset() 
			{
				baseEnumerator.Reset();
			}
		}
		#endregion
	}
	#endregion
}
