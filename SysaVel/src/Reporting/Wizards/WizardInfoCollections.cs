using System.Collections;

namespace SysaVel.Reporting.Wizards
{
	/// <summary>How a data wizard lays out its fields.</summary>
	public enum DataLayoutType
	{
		List
	}

	/// <summary>The fields a data wizard places.</summary>
	public class FieldWizardInfoCollection : CollectionBase
	{
	}

	/// <summary>The nested sections of a data wizard.</summary>
	public class DataWizardInfoCollection : CollectionBase
	{
	}

	/// <summary>The groups of a data wizard.</summary>
	public class GroupWizardInfoCollection : CollectionBase
	{
	}
}
