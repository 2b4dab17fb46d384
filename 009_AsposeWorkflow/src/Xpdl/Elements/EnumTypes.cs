/*
 * Declares the fixed value sets used by XPDL element classes. XmlSerializer writes an enum value
 * as its member name, and Enum.Parse is case-sensitive by default, so each member's exact spelling
 * and case is the text expected in the document.
 */
using System.Xml.Serialization;
namespace Aspose.Workflow.Xpdl.Elements
{
	public enum AccessLevelEnum
	{
		PUBLIC,
		PRIVATE
	}
	public enum ActivityTypeEnum
	{
		Normal,
		ActivityBlock,
		Subflow,
		Fork,
		Join,
		Start,
		End
	}
	public enum BasicTypeEnum
	{
		STRING,
		FLOAT,
		INTEGER,
		REFERENCE,
		DATETIME,
		BOOLEAN,
		PERFORMER
	}
	public enum ChoiceTypeEnum
	{
		FormalParameters,
		ExternalReference
	}
	public enum ConditionTypeEnum
	{
		CONDITION,
		OTHERWISE,
		EXCEPTION,
		DEFAULTEXCEPTION
	}
	/// <summary>
	/// M and m are separate members that differ only by case, so a case-insensitive name match
	/// cannot tell them apart.
	/// </summary>
	public enum DurationUnitEnum
	{
		Y,
		M,
		D,
		h,
		m,
		s
	}
	public enum ExecutionTypeEnum
	{
		ASYNCHR,
		SYNCHR
	}
	public enum FinishModeEnum
	{
		Automatic,
		Manual
	}
	public enum GraphConformanceEnum
	{
		NON_BLOCKED,
		FULL_BLOCKED,
		LOOP_BLOCKED
	}
	public enum InstantiationEnum
	{
		ONCE,
		MULTIPLE
	}
	/// <summary>
	/// TRUE has the underlying value 0 and FALSE has 1, so a numeric conversion from a bool or a
	/// 0/1 flag does not line up with these names.
	/// </summary>
	public enum IsArrayEnum
	{
		TRUE,
		FALSE
	}
	public enum JoinTypeEnum
	{
		AND,
		XOR
	}
	public enum ParameterModeEnum
	{
		IN,
		OUT,
		INOUT
	}
	public enum ParticipantTypeEnum
	{
		RESOURCE_SET,
		RESOURCE,
		ROLE,
		ORGANIZATIONAL_UNIT,
		HUMAN,
		SYSTEM
	}
	public enum PublicationStatusEnum
	{
		UNDER_REVISION,
		RELEASED,
		UNDER_TEST
	}
	public enum ScriptTypeEnum
	{
		VB,
		JS,
		CS
	}
	public enum SplitTypeEnum
	{
		AND,
		XOR
	}
	public enum StartModeEnum
	{
		Automatic,
		Manual
	}
	public enum ToolAgentTypeEnum
	{
		APPLICATION,
		PROCEDURE
	}
	public enum TypeEnum
	{
		BasicType,
		DeclaredType,
		SchemaType,
		ExternalReferenceType,
		RecordType,
		UnionType,
		EnumerationType,
		ArrayType,
		ListType,
		/// <summary>
		/// None is the last member, with underlying value 9, so default(TypeEnum) is BasicType
		/// rather than None.
		/// </summary>
		None
	}
}
