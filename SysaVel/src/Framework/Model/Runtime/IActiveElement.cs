/*
 * Contract for elements that react to mouse enter, leave, down, up and move, each receiving
 * MouseArguments.
 */
namespace SysaVel.Framework.Model.Runtime
{
    [ExcludeDocumentation]
    public interface IActiveElement
    {
        void DoMouseEnter(MouseArguments args);
        void DoMouseLeave(MouseArguments args);
        void DoMouseUp(MouseArguments args);
        void DoMouseDown(MouseArguments args);
        void DoMouseMove(MouseArguments args);
    }
}
