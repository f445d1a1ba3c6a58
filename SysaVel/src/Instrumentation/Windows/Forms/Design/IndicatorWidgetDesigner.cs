/*
 * This designer for IndicatorWidget builds its smart-tag action lists: a run list and a properties
 * list. The properties list puts a Slider name entry at the top of the base items. It reads the
 * name straight from the widget but writes it through the widget's property descriptor. It also
 * exposes the widget and its Instrument to the panel.
 */
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;

using SysaVel.Framework.Drawing;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Windows.Forms;
using SysaVel.Framework.Serialization;
using SysaVel.Framework;

using SD = System.Drawing;
using SysaVel.Instrumentation.Model;
using SysaVel.Instrumentation.Model.Design;
using System.Drawing.Design;

namespace SysaVel.Instrumentation.Windows.Forms.Design
{
    internal class IndicatorWidgetDesigner : WidgetDesigner
    {
        private DesignerActionListCollection actionLists;

        /// <summary>
        /// This is null when the designed component is not an IndicatorWidget. The action list
        /// members below dereference it without checking.
        /// </summary>
        public new IndicatorWidget Component
        {
            get
            {
                return base.Component as IndicatorWidget;
            }
        }

        public override DesignerActionListCollection ActionLists
        {
            get
            {
                // The lists are built on the first request and cached, so every later request
                // returns the same collection.
                if (actionLists == null)
                {
                    actionLists = new DesignerActionListCollection();
                    actionLists.Add(new RunDesignerActionList(this));
                    actionLists.Add(new IWPropertiesDesignerActionList(this));
                }
                return actionLists;
            }
        }

        private class IWPropertiesDesignerActionList : PropertiesDesignerActionList, IInstrumentSource
        {
            private IndicatorWidgetDesigner owner;

            public IWPropertiesDesignerActionList(IndicatorWidgetDesigner owner) : base(owner)
            {
                this.owner = owner;
            }

            public override DesignerActionItemCollection GetSortedActionItems()
            {
                DesignerActionItemCollection items = base.GetSortedActionItems();
                // The first argument must match the SliderName property on this list by name,
                // because the designer panel looks up the property on the action list.
                // RelatedComponent ties the item to the widget.
                DesignerActionPropertyItem actionItemName = new DesignerActionPropertyItem("SliderName", "Slider name");
                actionItemName.RelatedComponent = owner.Component;
                items.Insert(0, actionItemName);
                return items;
            }

            [Editor(typeof(SliderNameEditor), typeof(UITypeEditor))] 
            public string SliderName
            {
                get
                {
                   return owner.Component.SliderName;
                }
                set
                {
                    // Setting the value through the component's property descriptor, not the
                    // property itself, lets the design environment see the change and record it.
                    PropertyDescriptor prop = TypeDescriptor.GetProperties(typeof(IndicatorWidget))["SliderName"];
                    prop.SetValue(owner.Component, value);
                }
            }

            /// <summary>
            /// IndicatorWidget and Instrument simply forward to the designer's current widget.
            /// </summary>
            public new IndicatorWidget IndicatorWidget
            {
                get { return owner.Component; }
            }

            public Instrument Instrument
            {
                get { return owner.Component.Instrument; }
            }
        }
    }
}
