using System.ComponentModel;
using SysaVel.Framework;
using SysaVel.Framework.Utilities;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Drawing;

namespace SysaVel.Instrumentation.Model
{
    /// <summary>
    /// Represents the object that determines a port of the part of the layout paint (a border and a shadow).
    /// </summary>	
    [TypeConverter(typeof(GenericTypeConverter))]
    [Editor(typeof(SysaVel.Framework.Utilities.FactoryTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public abstract class Bevel : Atom
    {
        /// <summary>
        /// Paint the object.
        /// </summary>
        /// <param name="rectangle">A region that defines the location of the object.</param>
        /// <param name="stream">An interface that directs graphics commands to a drawing surface.</param>
        public abstract void Paint(VectorRectangle rectangle, GraphicStream stream);

        /// <summary>
        /// Gets a rectangle that defines a region in which may dock another layout parts.
        /// </summary>
        /// <param name="rectangle">A region of layout part in which located the bevel at the information base.</param>
        /// <returns>A region on which may dock another layout parts.</returns>
        public abstract VectorRectangle GetDockingBounds(VectorRectangle rectangle);
    }
}
