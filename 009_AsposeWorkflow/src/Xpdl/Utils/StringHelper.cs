using System;

namespace Aspose.Workflow.Xpdl.Utils
{
	/// <summary>
	/// String帮助类
	/// </summary>
	public class StringHelper
	{
		/// <summary>
		/// 对定义段落通用的地方进行处理
		/// </summary>
		private StringHelper(){}

		/// <summary>
		/// process中的回车换行造成文件读取时形成多行。
		/// 通过此过程将\r\n、\r、\n统一替换为Environment.NewLine
		/// </summary>
		public static string NormalizeLineBreak(String s)
		{
			// Null and empty input both return an empty string, never null.
			if(s == null || s==string.Empty)return String.Empty;
			// Every break is first made a single "\n", so "\r\n" becomes one line break, not two.
			s=s.Replace("\r\n", "\n");
			s=s.Replace("\r", "\n");
			s=s.Replace("\n", Environment.NewLine);
			return s;
		}
	}
}
