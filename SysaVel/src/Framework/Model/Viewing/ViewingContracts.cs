/*
 * Viewing contracts: a view frame reports its client size, gives access to its ViewManager and
 * services, and can invalidate or update its display; a tooltip service and zoom modes complete
 * the set.
 */
using System;
using SysaVel.Framework.Drawing;

namespace SysaVel.Framework.Model.Viewing
{
    [ExcludeDocumentation]
    public interface ITooltipService
    {
        void ShowTooltip(string text);
    }

    public interface IViewFrame
    {
        Vector ClientSize { get; }

        [ExcludeDocumentation]
        ViewManager Manager { get; }

        [ExcludeDocumentation]
        object GetService(Type serviceType);

        void Invalidate(VectorRectangle rectangle);
        void Invalidate();
        void UpdateView();
    }

    [ExcludeDocumentation]
    public enum ZoomMode
    {
        Scale = 0,
        WholePage = 1,
        PageWidth = 2
    }
}
