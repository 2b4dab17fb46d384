/*
 * Loads the package file that an ExternalPackage reference points to, resolving a relative
 * reference against the folder of the current package file. It returns the package normalized with
 * PackagePath set, or null when anything fails.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Aspose.Workflow.Xpdl.Elements;


namespace Aspose.Workflow.Xpdl.Utils
{
	public class ExternalPackageHelper
	{
		private ExternalPackageHelper()
		{
		}

		/// <summary>
		/// One serializer instance is reused for every load.
		/// </summary>
		public static readonly XmlSerializer xmlS = new XmlSerializer(typeof(Package));
		public static Package GetRelatedPackage(string currentPackagePath,ExternalPackage externalPackage)
		{
			
			
			try
			{
				if (externalPackage.Reference != null)
				{
					FileInfo fi = null ;
					if (Path.IsPathRooted(externalPackage.Reference))  //绝对路径
					{
						fi = new FileInfo(externalPackage.Reference);   //为安全跳转，此处传入的externalPackage.Reference

						//会为 绝对路径

					}
					else
					{
						string basePath = Path.GetDirectoryName(currentPackagePath);
						// Example: current path flows/main.xpdl with reference lib/a.xpdl resolves
						// to flows/lib/a.xpdl.
						fi = new FileInfo(basePath + Path.DirectorySeparatorChar + externalPackage.Reference);
					}
					if (fi.Exists  && !Directory.Exists(externalPackage.Reference))
					{
						
						// The using block closes the file even when the method returns from inside
						// it.
						using(Stream stream = new FileStream(fi.FullName,FileMode.Open))
						{
							Package package  = xmlS.Deserialize(stream) as Package;
							if (package != null)
							{
								package.PackagePath = fi.FullName;
								package.Normalize();
								return package;
							}
						}
						
					}
				}
			}
			catch
			{

			}
			
			return null ;

		}
		
	}
}
