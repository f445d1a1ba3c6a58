/*
 * An Infragistics draw filter for grids. It asks to see only the BeforeDrawForeground phase of
 * row-selector elements, and in that phase it suppresses the default foreground drawing for the
 * template add-row.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace CALLAREL.Library.Controls
{
    public class Remove_Pencil: IUIElementDrawFilter
    {
            #region IUIElementDrawFilter Members

        DrawPhase IUIElementDrawFilter.GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            if (drawParams.Element is RowSelectorUIElement)
            {
                    return DrawPhase.BeforeDrawForeground;
            }
            return 0;
        }

        /// <summary>
        /// Returning true tells the grid that this phase was handled, so nothing is drawn in the
        /// add-row selector's foreground. Returning false lets every other row draw normally.
        /// </summary>
        bool IUIElementDrawFilter.DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            if (drawPhase == DrawPhase.BeforeDrawForeground && drawParams.Element is RowSelectorUIElement)
            {
                

                    UltraGridRow currentRow = ((UltraGridRow)drawParams.Element.GetContext(typeof(UltraGridRow)));
                if (currentRow.IsTemplateAddRow)
                         {
                               return true;
                    
                }

            }
            return false;
        }
              #endregion
    }
}
