using System;

namespace SysaVel.Framework.Drawing
{
	/// <summary>Names the type whose embedded image stands for the class in a toolbox.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ToolboxImageAttribute : Attribute
	{
		private readonly Type type;

		public ToolboxImageAttribute(Type type)
		{
			this.type = type;
		}

		public Type Type
		{
			get { return type; }
		}

		/// <summary>
		/// The toolbox image of the type in the size of the display mode: the embedded bitmap named
		/// after the type's image type, when there is one, else a blank one.
		/// </summary>
		public static System.Drawing.Image GetImage(Type componentType, ToolButtonsDisplayMode mode)
		{
			int size = mode == ToolButtonsDisplayMode.Large ? 32 : mode == ToolButtonsDisplayMode.Medium ? 24 : 16;
			object[] attributes = componentType.GetCustomAttributes(typeof(ToolboxImageAttribute), false);
			Type imageType = attributes.Length > 0 ? ((ToolboxImageAttribute)attributes[0]).Type : componentType;
			System.IO.Stream stream = imageType.Assembly.GetManifestResourceStream(imageType.FullName + ".bmp");
			if (stream != null)
				using (stream)
				using (System.Drawing.Image image = System.Drawing.Image.FromStream(stream))
					return new System.Drawing.Bitmap(image, size, size);
			return new System.Drawing.Bitmap(size, size);
		}
	}
}
