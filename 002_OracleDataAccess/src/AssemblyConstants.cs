/*
 * Holds internal string constants giving this assembly's title, product name, release date and
 * version, with XML documentation warnings disabled.
 */
using System.Reflection;
using System.Runtime.CompilerServices;

#pragma warning disable 1591
/// <summary>
/// Assembly title.
/// </summary>
internal class AssemblyConstants {

	internal	const		string			Title						= "Aspose.WorkflowServices.Persistence.OracleDataAccess (.NET Framework 2.0)";
	internal	const		string			Product						= "Aspose.Workflow";
	internal	const		string			ReleaseDate					= "2009.01.13";
	internal	const		string			Version						= "1.8.0.0";
}
