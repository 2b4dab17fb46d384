using System;
using System.Collections;

namespace Aspose.Workflow.Xpdl.Elements
{
	/// <summary>
	/// Transitions ==============
	/// </summary>
	[Serializable]
	public class Transitions : Impl.XpdlCollectionImpl
	{
		#region Constructor
		/// <summary>
		/// Collection of Transition entries; it raises no change events.
		/// </summary>
		public Transitions(Aspose.Workflow.Xpdl.IParent parent):base(parent,typeof(Transition)){}
		public Transitions(Aspose.Workflow.Xpdl.IParent parent,Type type):base(parent,type){}
		/// <summary>
		/// Chains to the single-parent constructor, then copies references from val.
		/// </summary>
		public Transitions(Aspose.Workflow.Xpdl.IParent parent,Transitions val):this(parent)
		{
			AddRange(val);
		}
		public Transitions(Aspose.Workflow.Xpdl.IParent parent,Transition[] val):this(parent)
		{
			AddRange(val);
		}
		#endregion

		/// <summary>
		/// 当前指定的弧
		/// </summary>
		public Transition this[int index] 
		{
			get { return (Transition) List[index]; }
			set { List[index] = value; }
		}

		/// <summary>
		/// 将一个指定弧增加到当前弧集
		/// </summary>
		/// <param name="val">一个弧集</param>
		/// <returns></returns>
		public int Add(Transition val) 
		{
			return List.Add(val);
		}
		
		/// <summary>
		/// 将一个数组的弧增加到当前弧集
		/// </summary>
		/// <param name="val">指定的弧集</param>
		public void AddRange(Transition[] val) 
		{
			for (int i = 0; i < val.Length; i++) 
			{
				Add(val[i]);
			}
		}

		/// <summary>
		/// 将一个弧集增加到当前弧集
		/// </summary>
		/// <param name="val">一个弧集</param>
		public void AddRange(Transitions val) 
		{
			for (int i = 0; i < val.Count; i++) 
			{
				Add(val[i]);
			}
		}

		/// <summary>
		/// 确定当前弧集是否含有指定的弧
		/// </summary>
		/// <param name="val">指定的弧</param>
		/// <returns>如果找到指定的弧，则为 true；否则为 false</returns>
		public bool Contains(Transition val) 
		{
			return List.Contains(val);
		}

		/// <summary>
		/// 将弧集复制到指定的数组
		/// </summary>
		/// <param name="array">目标数据，当前弧集的元素将被复制到其中</param>
		/// <param name="index">目标数组从零开始的索引，将在此处开始复制</param>
		public void CopyTo(Transition[] array, int index) 
		{
			List.CopyTo(array, index);
		}

		/// <summary>
		/// 获取指定对象在当前弧集中的索引
		/// </summary>
		/// <param name="val">（可为空引用）</param>
		/// <returns>指定对象在弧集中的索引（如果找到）；否则为 -1</returns>
		public int IndexOf(Transition val) 
		{
			return List.IndexOf(val);
		}

		/// <summary>
		/// 将一个指定弧插入到当前弧集中
		/// </summary>
		/// <param name="index">应插入 value 的从零开始的索引</param>
		/// <param name="val"></param>
		public void Insert(int index, Transition val) 
		{
			List.Insert(index, val);
		}

		/// <summary>
		/// 返回弧集的枚举数
		/// </summary>
		/// <returns>可以用于返回枚举该集内容的 IEnumerator 对象</returns>
		public TransitionEnumerator GetEnumerator() 
		{
			return new TransitionEnumerator(this);
		}

		/// <summary>
		/// 删除指定的弧 对象。
		/// </summary>
		/// <param name="val"></param>
		public void Remove(Transition val) 
		{
			List.Remove(val);
		}

		#region TransitionEnumerator
		/// <summary>
		/// TransitionEnumerator ====
		/// </summary>
		public class TransitionEnumerator : IEnumerator 
		{
			private System.Collections.IEnumerator baseEnumerator;
			private System.Collections.IEnumerable temp;
			
			/// <summary>
			/// 构造函数
			/// </summary>
			/// <param name="mappings"></param>
			public TransitionEnumerator(Transitions mappings) 
			{
				temp = mappings;
				baseEnumerator = temp.GetEnumerator();
			}
			
			/// <summary>
			/// 当前弧
			/// </summary>
			public Transition Current 
			{
				get { return  (Transition)(baseEnumerator.Current);}
			}

			object IEnumerator.Current 
			{
				get { return baseEnumerator.Current;}
			}

			///<summary>
			/// 使枚举数前进到集合中的下一个元素。
			///</summary>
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
}
