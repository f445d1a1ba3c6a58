/*
 * Lets the user set Value by pressing on or dragging over the scale. Each pointer position goes
 * through Scale.PointToValue and then RoundValue before it is assigned. The Dragged, Pressed and
 * Hot flags track the interaction, and GetPosition maps Value back onto the scale.
 */
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model;

namespace SysaVel.Instrumentation.Model
{
    [ToolboxImage(typeof(Slider))]
    public class Slider : SliderBase
    {
        public override Vector GetPosition(double radius)
        {
            IScale scale = Scale;
            // Without a scale there is no position, so Vector.Empty is returned.
            return scale?.ValueToPoint(Value, radius) ?? Vector.Empty;
        }

        protected override void OnMouseDown(MouseArguments args)
        {
            IScale scale = Scale;
            // A press with no scale starts no drag, so later moves and releases leave Value
            // unchanged.
            if (scale != null)
            {
                Value = RoundValue(scale.PointToValue(args.GetPosition(this)));
                SetDragged(true);
                SetPressed(true);
            }

            base.OnMouseDown(args);
        }

        protected override void OnMouseEnter(MouseArguments args)
        {
            SetHot(true);
            base.OnMouseEnter(args);
        }

        protected override void OnMouseLeave(MouseArguments args)
        {
            SetHot(false);
            base.OnMouseLeave(args);
        }

        protected override void OnMouseMove(MouseArguments args)
        {
            if (Dragged)
            {
                // Dragged is only set in OnMouseDown after Scale was found non-null.
                Value = RoundValue(Scale.PointToValue(args.GetPosition(this)));
            }

            base.OnMouseMove(args);
        }

        protected override void OnMouseUp(MouseArguments args)
        {
            if (Dragged)
            {
                Value = RoundValue(Scale.PointToValue(args.GetPosition(this)));
            }

            // Both flags are cleared on every release, even if no drag had started.
            SetDragged(false);
            SetPressed(false);
            base.OnMouseUp(args);
        }
    }
}
