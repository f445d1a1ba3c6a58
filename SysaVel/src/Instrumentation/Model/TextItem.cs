using SysaVel.Framework.Serialization;
using SysaVel.Framework.Localization;

#if !MOBILE
namespace SysaVel.Instrumentation.Model
{
	#region class TextItem

	/// <summary>
	/// Represents a single element in the <see cref="CustomLabels"/> class.
	/// </summary>
	public class TextItem
	{
		#region Fields

		private string text = string.Empty;
		private SmartValue value = SmartValue.Auto;

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the text contained in the item.
		/// </summary>
		/// <value>The text value. The default value is <see langword="empty"/>.</value>
		[XSerializable]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Category("Data")]
		[LocalizableDescription("Instrumentation.Model.Description",
		"TextItem.Text",
		"The text contained in the item.")]
		public string Text
		{
			get
			{
				return text;
			}
			set
			{
				if (value == null)
				{
					text = string.Empty;
					return;
				}
				text = value;
			}
		}

		/// <summary>
		/// Gets or sets the numeric value of the item.
		/// </summary>
		/// <value>Numeric value of the item. The default value is <see cref="Framework.SmartValue.Auto"/>.</value>
        [XSerializable]
		[System.ComponentModel.DefaultValue(typeof(SmartValue), "Auto")]
		[System.ComponentModel.Category("Data")]
		public SmartValue Value
		{
			get
			{
				return value;
			}
			set
			{
				this.value = value;
			}
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the TextItem class.
		/// </summary>
        public TextItem()
		{
		}

		/// <summary>
		/// Initializes a new instance of the TextItem class.
		/// </summary>
		/// <param name="value">Numeric value of the item.</param>
		/// <param name="text">Text value of the item.</param>
		public TextItem(SmartValue value, string text)
		{
			Value = value;
			Text = text;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Overrided.
		/// </summary>
		/// <returns>The string representation.</returns>
        public override string ToString()
		{
			if (text == null || text.Length == 0)
				return "TextItem";
			else
				return string.Format("{0} - {1}", Value, text);
		}

		#endregion
	}

	#endregion
} 
#endif
