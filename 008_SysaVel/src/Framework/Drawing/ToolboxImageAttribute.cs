using System;
using System.Drawing;
using System.IO;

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
		/// The toolbox image of the element type in the size of the mode: the image embedded under
		/// the attribute's type name (".png" or ".bmp"), else a blank placeholder.
		/// </summary>
		public static Image GetImage(Type elementType, ToolButtonsDisplayMode mode)
		{
			int size = mode == ToolButtonsDisplayMode.Large ? 32 : mode == ToolButtonsDisplayMode.Medium ? 24 : 16;
			object[] attributes = elementType.GetCustomAttributes(typeof(ToolboxImageAttribute), true);
			Type imageType = attributes.Length > 0 ? ((ToolboxImageAttribute)attributes[0]).Type : elementType;
			foreach (string extension in new string[] { ".png", ".bmp" })
			{
				Stream stream = imageType.Assembly.GetManifestResourceStream(imageType.FullName + extension);
				if (stream != null)
					using (Image image = Image.FromStream(stream))
						return new Bitmap(image, size, size);
			}
			Bitmap blank = new Bitmap(size, size);
			using (Graphics g = Graphics.FromImage(blank))
				g.DrawRectangle(SystemPens.ControlDark, 1, 1, size - 3, size - 3);
			return blank;
		}
	}

	/// <summary>The size of the designer's element buttons: 16, 24 or 32 pixels.</summary>
	public enum ToolButtonsDisplayMode
	{
		Small,
		Medium,
		Large
	}
}
