/*
 * Places a new report control on the current page by mouse. Without the left button held,
 * MouseMove keeps the control under the pointer and shows the pen or the no-entry cursor depending
 * on whether the container there would accept it. A left click inserts and names the control,
 * opens a designer command and hands the drag to the base select mode as a bottom-right resize;
 * MouseUp then fixes the size, closes the command and returns to select mode.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using SysaVel.Framework.Model.CommandsModel;
using SysaVel.Reporting.DOM;
using SysaVel.Reporting.View;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using IContainerControl = SysaVel.Reporting.DOM.IContainerControl;
using TextBox = SysaVel.Reporting.DOM.TextBox;

namespace SysaVel.Reporting.Designer
{
  /// <summary>
  /// Mouse mode that places a new report control on the page.
  /// </summary>
  internal class AddMouseMode : SelectMouseMode
  {
    Type controlType;
    internal ReportControl newObject;
    Vector oldSize;
    /// <summary>
    /// Set when MouseDown has inserted the control and opened a command; MouseUp finishes the
    /// command only while it is set, then clears it.
    /// </summary>
    bool commandStarted;


    #region ctor

    public AddMouseMode(Type controlType)
    {
      cursor = ReportCursors.Pen;
      this.controlType = controlType;
      newObject = (ReportControl)Activator.CreateInstance(controlType);
      newObject.InitNew();
    }

    public AddMouseMode(ReportControl newObject)
    {
      cursor = ReportCursors.Pen;
      this.newObject = newObject;
      this.controlType = newObject.GetType();
    }

    #endregion

    #region events

    public override void MouseDown(MouseModeArgs e)
    {
      if (e.Button == MouseButtons.Left)
      {
        Vector cursor = ViewController.ScreenToPage(new Point(e.X, e.Y));
        newObject.PageLocation = cursor;
        IContainerControl container =
           Designer.Document.Pages[Designer.PageNumber].FindParent(newObject);
        // ContainerAutoInsert may replace the container found; a null result means nothing is
        // inserted and no message is shown.
        container = Designer.ContainerAutoInsert(container, newObject);
        if (container != null && container.IsValidChild(newObject) &&
          newObject.IsValidParent(container as ReportControl))
        {
          container.Controls.Add(newObject);
          // Builds the base name from the localized control name, falling back to the type name:
          // parts split on spaces and hyphens are capitalized and joined, then the first letter is
          // lowered, so "Data band" becomes "dataBand" before GetNewName makes it unique.
          string name = Language.CurrentLanguage.GetString("Reporting.Controls", this.controlType.Name, this.controlType.Name);
          String[] nameArr = name.Split(new char[] { ' ', '-' });
          name = String.Empty;
          foreach (string part in nameArr)
            name += part.Substring(0, 1).ToUpper() + part.Substring(1);
          newObject.Name = Designer.GetNewName(name.Substring(0, 1).ToLower() + name.Substring(1));
          if (Designer.GridEnabled)
            newObject.PageLocation = cursor.Quant(Designer.GridStep, Designer.GridStep);
          else
            newObject.PageLocation = cursor;
          this.oldSize = newObject.Size;
          Designer.BeginCommand();
          commandStarted = true;
          Designer.AddCommand(new AddCommand(newObject, container.Controls, container.Controls.Count - 1));
          // These drag fields make the base MouseMove resize the new control from its bottom-right
          // corner, starting at the click.
          drag = true;
          dragMode = DragMode.ReSizeBR;
          Selection.Select(newObject);
          resizeRect = newObject.Bounds;
          dragStartX = e.X;
          dragStartY = e.Y;
        }
        else
        {
          if (container != null)
          {
            System.Windows.Forms.MessageBox.Show(
              Language.CurrentLanguage.GetString("Reporting.Designer", "InvalidContainerPattern", "{0} is not valid container for {1}",
              new object[] { container.GetType().Name, newObject.GetType().Name }),
              "Report Sharp-Shooter",
              MessageBoxButtons.OK, MessageBoxIcon.Error);  
          }
        }
      }
    }

    public override void MouseMove(MouseModeArgs e)
    {
      if (e.Button == MouseButtons.Left)
        base.MouseMove(e);
      else
      {
        newObject.Location = ViewController.ScreenToPage(new Point(e.X, e.Y));
        IContainerControl container =
          Designer.Document.Pages[Designer.PageNumber].FindParent(newObject);
        // By operator precedence, a TextBox over a DataBand or GroupBand gets the pen cursor even
        // when the validity checks fail.
        if ((container != null) && container.IsValidChild(newObject)
          && newObject.IsValidParent(container as ReportControl)
          || ((container is DataBand || container is GroupBand)
          && newObject is TextBox))
          cursor = ReportCursors.Pen;
        else
          cursor = Cursors.No;
      }
    }

    public override void MouseUp(MouseModeArgs e)
    {
      base.MouseUp(e);
      // Select mode is restored even when nothing was placed.
      Designer.MouseMode = DesignerMouseMode.Select;
      if (!commandStarted)
        return;
      // A click without dragging leaves a zero dimension; such a control gets 2 by 1 centimetres
      // converted to internal units.
      if (newObject.Size.Width == 0 || newObject.Size.Height == 0)
        newObject.Size = new Vector(2, 1).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
      if (Designer.GridEnabled)
        newObject.Size = newObject.Size.Quant(Designer.GridStep, Designer.GridStep);
      // The size change is recorded only when it differs from the size at insertion, inside the
      // command MouseDown opened.
      if (oldSize != newObject.Size)
        Designer.AddCommand(
          new ChangePropertyCommand(newObject, "Size", newObject.Size, oldSize));
      this.Designer.LayoutBands();
      Designer.EndCommand();
      commandStarted = false;
      Designer.UpdateView();
    }

    public override DesignerMouseMode Clone()
    {
      AddMouseMode res;
      // A clone shares this mode's control instance rather than creating a fresh one; the Designer
      // reference is copied over.
      if (this.newObject != null)
        res = new AddMouseMode(newObject);
      else
        res = new AddMouseMode(this.controlType);
      res.Designer = this.Designer;
      return res;
    }
    #endregion
  }
}
