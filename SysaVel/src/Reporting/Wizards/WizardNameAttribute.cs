using System;

namespace SysaVel.Reporting.Wizards
{
	/// <summary>
	/// Provides logical name for specified wizard.
	/// </summary>
	public class WizardNameAttribute : Attribute
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="WizardNameAttribute"/> class.
		/// </summary>
		/// <param name="name">The wizard name.</param>
		public WizardNameAttribute( string name )
		{
			this.name = name;
		}

		#endregion

		#region Fields

		/// <summary>
		/// The constructor always overwrites this value, even with null.
		/// </summary>
		private string name = string.Empty;

		#endregion

		#region Public properties

		/// <summary>
		/// Gets the wizard name.
		/// </summary>
		/// <value>The wizard name.</value>
		public string Name
		{
			get{ return this.name; }
		}

		#endregion

		#region Static members

		/// <summary>
		/// Gets the wizard name associated with the specified wizard type.
		/// </summary>
		/// <param name="wizardType">The type of wizard.</param>
		/// <returns>The wizard name.</returns>
		public static string GetWizardName( Type wizardType )
		{
			// Only attributes applied to the type or inherited from its base types are found.
			WizardNameAttribute wizardName =
				(WizardNameAttribute)Attribute.GetCustomAttribute( wizardType, typeof( WizardNameAttribute ) );
			// Without the attribute, the simple type name is used. For example, a type
			// Reports.TableWizard yields "TableWizard".
			if( wizardName == null )
				return wizardType.Name;
			else
				return wizardName.Name;
		}

		#endregion
	}
}
