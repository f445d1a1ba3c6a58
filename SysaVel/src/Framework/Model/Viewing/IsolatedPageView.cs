/*
 * Defines a page view subclass that only forwards its document and manager to the OnePageView
 * constructor.
 */
namespace SysaVel.Framework.Model.Viewing
{
    [ExcludeDocumentation]
    public class IsolatedPageView : OnePageView
    {
        public IsolatedPageView(IDocument document, ViewManager manager)
            : base(document, manager)
        {

        }
    }
}
