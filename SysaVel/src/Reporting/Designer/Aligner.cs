/*
 * Aligns rectangles to a common bounding rectangle, one axis at a time. The public Align handles
 * each box on its own. It runs the horizontal action along X and then runs the vertical action
 * along Y on that result. The results come back in a new array in the same order as the input.
 */
using SysaVel.Reporting.Components;
using SysaVel.Framework.Drawing;

namespace SysaVel.Reporting.Designer
{
	/// <summary>
	/// Implements services to align controls.
	/// </summary>
	public sealed class Aligner
	{
		private Aligner()
		{
		}

		private static VectorRectangle Align( 
			VectorRectangle box, 
			AlignAction action,
			VectorRectangle bounds,
			Direction direction
			)
		{
			Vector location = box.Location;
			Vector size = box.Size;
			// Only the given axis changes. Justify alone changes the size, and an action with no
			// case returns the box's location and size as they were.
			switch (action)
			{
				case AlignAction.Near:
					location[direction] = bounds.Location[direction];
					break;

				case AlignAction.Center:
					// With a bounds center of 50 and a box size of 20 on this axis, the box
					// location becomes 40.
					location[direction] = 
						bounds.Center[direction] - box.Size[direction]/2;
					break;

				case AlignAction.Far:
					location[direction] = 
						bounds.Location[direction] + bounds.Size[direction] - box.Size[direction];
					break;

				case AlignAction.Justify:
					location[direction] = bounds.Location[direction];
					size[direction] = bounds.Size[direction];
					break;
			}
			return new VectorRectangle(location, size);
		}

		public static VectorRectangle[] Align( 
			VectorRectangle[] boxes,
			AlignAction hAction, 
			AlignAction vAction, 
			VectorRectangle alignBounds
			)
		{
			VectorRectangle[] acBounds = new VectorRectangle[ boxes.Length ];
			for (int i = 0; i < boxes.Length; ++i)
			{
				acBounds[i] = Align( boxes[i], hAction, alignBounds, Direction.X );
				acBounds[i] = Align( acBounds[i], vAction, alignBounds, Direction.Y );
			}
			return acBounds;
		}
	}
}
