/*
 * Shows a drop-down list of style names for a string property and returns the chosen name. The
 * names come from the element's instrument `Styles` first, then from its `StyleProvider`, skipping
 * empty names and names already listed. `EditValue` stores the editor service and the current
 * value in fields. The click handler then overwrites the value with the selection and closes the
 * list, so `EditValue` returns whatever was last chosen.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Drawing.Design;
using SysaVel.Instrumentation.Styles;


namespace SysaVel.Instrumentation.Model.Design
{
  internal class StyleEditor : UITypeEditor
  {
    /// <summary>
    /// Linear scan with exact string equality, used to keep provider styles from duplicating names
    /// already added.
    /// </summary>
    private bool ContainStyle(ListBox list, string name)
    {
      foreach(string s in list.Items)
      {
        if(s == name)
        {
          return true;
        }
      }
      return false;
    }

    IWindowsFormsEditorService edSvc =null;
    string oldValue = null;

    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
    {
      // Starting from the current value, an edit that shows no list returns it unchanged.
      oldValue = value as string;
      if (context != null && context.Instance != null && provider != null)
      {
        edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
        if (edSvc != null)
        {
          ListBox listBox = new ListBox();
          Element element = null;
          // A multi-selection arrives as a list; only its first item supplies the instrument.
          if (context.Instance is Element)
          {
            element = context.Instance as Element;
          }
          else if (context.Instance is IList)
          {
            IList list = (IList)context.Instance;
            if (list.Count > 0 && list[0] is Element)
            {
              element = list[0] as Element;
            }
          }
          if (element != null && element.Instrument != null)
          {
            foreach (Style style in element.Instrument.Styles)
            {
              if (style.Name.Length != 0)
              {
                listBox.Items.Add(style.Name);
              }
            }

            if ( element.Instrument.StyleProvider != null)
            {
              foreach (Style style in element.Instrument.StyleProvider.Styles)
              {
                if (style.Name.Length != 0 && !ContainStyle(listBox, style.Name))
                {
                  listBox.Items.Add(style.Name);
                }
              }
            }

            if ( value != null)
            {
              // `IndexOf` yields -1 for a name that is not listed, which leaves nothing selected.
              listBox.SelectedIndex = listBox.Items.IndexOf(value);
            }

            listBox.Click += new EventHandler(ValueChanged);

            // This call does not return until the drop-down closes, so `oldValue` already holds
            // any click result when it is returned below.
            edSvc.DropDownControl(listBox);

          }
        }
      }

      return oldValue;
    }

    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
    {
      // Without an instance there is no instrument to read styles from, so the base edit style is
      // used.
      if (context != null && context.Instance !=null)
      {
        return UITypeEditorEditStyle.DropDown;
      }
      return base.GetEditStyle(context);
    }

    private void ValueChanged(object sender, EventArgs e)
    {
      if (edSvc != null)
      {
        ListBox listBox = sender as ListBox;
        // A click that selects nothing keeps the previous value but still closes the list.
        if (listBox.SelectedIndex != -1)
        {
          oldValue = (string)listBox.SelectedItem;
        }
        edSvc.CloseDropDown();
      }
    }

  }
}
