using System;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;

#if !MOBILE
namespace SysaVel.Instrumentation.Model
{
	#region class TextLabels

	/// <summary>
	/// Represents custom text labels.
	/// </summary>
	[Obsolete("This class is obsolete; use class CustomLabels instead")]
	[ToolboxImage(typeof(TextLabels))]
    public class TextLabels : CustomLabels
	{
		#region TextLabels()
		
		/// <summary>
		/// Initializes a new instance of the TextLabels class.
		/// </summary>
        public TextLabels()
		{
		}

		#endregion

	}

	#endregion

} 
#endif
