/*
 * Internal delegate returning a value from old, new and parameter objects.
 */
namespace SysaVel.Reporting.Designer.RibbonUI.ContextTabs
{
    internal delegate object GetNewValueDelegate(object oldValue, object newValue, object parameters);
}
