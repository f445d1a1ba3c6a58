/*
 * Instrument designer contracts: a StyleCollection service and the Free, Linked or Frozen point
 * states.
 */
using SysaVel.Framework;
using SysaVel.Instrumentation.Styles;

namespace SysaVel.Instrumentation.Model.Design
{
    [ExcludeDocumentation]
    public interface IStyleService
    {
        StyleCollection Styles { get; }
    }

    public enum PointType
    {
        Free = 0,
        Linked = 1,
        Frozen = 2
    }
}
