/*
 * Designer listener contract with a single UpdateElements method.
 */
namespace SysaVel.Reporting.Designer.Listeners
{
    public interface IListener
    {
        void UpdateElements();
    }
}
