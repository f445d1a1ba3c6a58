  /*
   * Routes mouse events from the view to the active element under the pointer, sending it enter,
   * move, down, up and leave calls. While no button is held, each move finds the element under the
   * pointer and swaps the current element, with a leave to the old one and an enter to the new
   * one. While a button is held, the current element stays fixed and gets every event, so a press
   * and its release reach the same element.
   */
  using System.Windows.Forms;
  using SysaVel.Framework.Model.Viewing;
  
  namespace SysaVel.Framework.Model.Runtime
  {
      /// <summary>
      /// Базовый класс для инструментов, имеющих реакцию на события мыши.
      /// </summary>
      [ExcludeDocumentation]
      public class PickTool : Tool
      {
          /// <summary>
          /// Инициализирует новый экземляр <see cref="PickTool"/> для заданного <paramref name="manager"/> (<see cref="ViewManager"/>).
          /// </summary>
          /// <param name="manager">Объект <see cref="ViewManager"/>, на базе которого создается <see cref="PickTool"/>.</param>
          public PickTool(ViewManager manager) : base(manager)
          {
          }
  
          /// <summary>
          /// The element that receives events; it changes only on a move with no button held or
          /// right after a release.
          /// </summary>
          IActiveElement currentElement;
          bool mousePressed;
          MouseArguments lastArgs;
          private MouseArguments GetMouseArguments(MouseArguments args)
          {
              // Copies every field of the incoming arguments and adds the current view, so each
              // element gets arguments tied to that view.
              return new MouseArguments(args.X, args.Y, args.Button, args.Clicks, args.Delta, args.Ctrl, args.Alt, args.Shift, Manager.View);
          }
          private IActiveElement GetElement(MouseArguments args)
          {
              // Elements that are not IActiveElement come back as null, so pointing at them counts
              // as leaving the current element.
              return Manager.View.GetElementAt(new Drawing.Vector(args.X, args.Y)) as IActiveElement;
          }
          public override void MouseDown(MouseArguments args)
          {
              lastArgs = args;
              mousePressed = true;
              if (currentElement != null)
              {
                  currentElement.DoMouseDown(GetMouseArguments(args));
              }
          }
          public override void MouseUp(MouseArguments args)
          {
              lastArgs = args;
              mousePressed = false;
              if (currentElement != null)
              {
                  currentElement.DoMouseUp(GetMouseArguments(args));
              }
              // Moves made while the button was held did not change the target, so the element
              // under the pointer is found again here after the release.
              IActiveElement newElement = GetElement(args);
              if (!object.ReferenceEquals(newElement, currentElement))
              {
                  if (currentElement != null)
                  {
                      currentElement.DoMouseLeave(GetMouseArguments(args));
                  }
                  if (newElement != null)
                  {
                      newElement.DoMouseEnter(GetMouseArguments(args));
                      newElement.DoMouseMove(GetMouseArguments(args));
                  }
                  currentElement = newElement;
              }
          }
          public override void MouseMove(MouseArguments args)
          {
              lastArgs = args;
              // With no button held, the target follows the pointer: leave the old element, enter
              // the new one, then move.
              if (!mousePressed)
              {
                  IActiveElement newElement = GetElement(args);
                  if (!object.ReferenceEquals(currentElement, newElement))
                  {
                      if (currentElement != null) currentElement.DoMouseLeave(GetMouseArguments(args));
                      currentElement = newElement;
                      if (currentElement != null) currentElement.DoMouseEnter(GetMouseArguments(args));
                  }
                  if (currentElement != null) currentElement.DoMouseMove(GetMouseArguments(args));
              }
              else
              {
                  // While pressed, moves go only to the element where the press began, even when
                  // the pointer is outside it.
                  if (currentElement != null) currentElement.DoMouseMove(GetMouseArguments(args));
              }
          }
          public override void Disable()
          {
              base.Disable();
              if (currentElement != null)
              {
                  Drawing.VectorRectangle r = Manager.View.GetElementBounds(currentElement as IElement);
                  Drawing.Vector p = r.Location;
                  // One pixel up and left of the element's bounds lies outside it, so the
                  // synthetic up and leave events carry a point off the element.
                  p = new Drawing.Vector(p.X - 1, p.Y - 1);
                  // Each modifier test uses ==, so it is true only when that key is the only one
                  // held; with Ctrl+Shift down, both Ctrl and Shift come out false.
                  MouseArguments args = new MouseArguments(p.X, p.Y,
                          MouseButtons.Left, 1, 0, Control.ModifierKeys == Keys.Control,
                          Control.ModifierKeys == Keys.Alt, Control.ModifierKeys == Keys.Shift);
                  // An up event is sent only when a press is open, so the element never gets a
                  // release without a matching press.
                  if (mousePressed)
                  {
                      currentElement.DoMouseUp(GetMouseArguments(args));
                  }
                  currentElement.DoMouseLeave(GetMouseArguments(args));
              }
          }
      }
  }
