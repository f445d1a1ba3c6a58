using System.ComponentModel;
using SysaVel.Reporting;
using SysaVel.Framework.Serialization;

namespace SysaVel.Reporting.Wizards {
	/// <summary>
	///  <para>Описывает мастер данных для секции данных. </para>
	/// </summary>
	public class DataWizardInfo {

		/// <summary>
		///  <para>Название источника данных. </para>
		/// </summary>
		[DefaultValue(""), XSerializable]
		public string DataSource {
			get {
				return dataSource;
			}
			set {
				// Null is stored as given.
				dataSource = value;
			}
		}

		/// <summary>
		///  <para>Тип раскладки данных. </para>
		/// </summary>
		[DefaultValue(DataLayoutType.List), XSerializable]
		public DataLayoutType LayoutType {
			get {
				return layoutType;
			}
			set {
				layoutType = value;
			}
		}

		/// <summary>
		///  <para>Список мастера полей. </para>
		/// </summary>
		[XSerializable]
		public FieldWizardInfoCollection Fields {
			get {
				return fields;
			}
		}

		/// <summary>
		///  <para>Список мастеров вложенных секций. </para>
		/// </summary>
		[XSerializable]
		public DataWizardInfoCollection NestedSections {
			get {
				return nestedSections;
			}
		}

		/// <summary>
		///  <para>Спиоск мастра группировок. </para>
		/// </summary>
		[XSerializable]
		public GroupWizardInfoCollection Groups {
			get {
				return groups;
			}
		}

		/// <summary>
		/// Must stay equal to the DefaultValue attributes above, or a new object will differ from
		/// its declared default.
		/// </summary>
		string dataSource = string.Empty;
		DataLayoutType layoutType = DataLayoutType.List;
		/// <summary>
		/// These collections are created once and have no setters, so they are never null or
		/// replaced; callers change only their contents.
		/// </summary>
		FieldWizardInfoCollection fields = new FieldWizardInfoCollection();
		/// <summary>
		/// Nested sections use this same type, so sections can nest to any depth.
		/// </summary>
		DataWizardInfoCollection nestedSections = new DataWizardInfoCollection();
		GroupWizardInfoCollection groups = new GroupWizardInfoCollection();
	}

}
