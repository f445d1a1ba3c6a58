  using System;
  using System.Windows.Forms;
  using SysaVel.Framework.Model.Viewing;
  using SysaVel.Framework.Drawing;
  
  namespace SysaVel.Framework.Model.Viewing
  {
      /// <summary>
      /// Инструмент, предназначенный для управления состоянием коэффициента масштабирования <see cref="Zoom"/>.
      /// Каждое последующее перемещение указателя мыши сверху вниз увеличивает масштаб,
      /// а перемещение снизу вверх - уменьшает.
      /// </summary>
      [ExcludeDocumentation]
      public class DynamicZoomTool : Tool
      {
          /// <summary>
          /// Значение масштабирующего коэффициента. 
          /// </summary>
          public const double ScaleFactor = 0.01;
          /// <summary>
          /// Инициализирует новый экземпляр <see cref="DynamicZoomTool"/> для <see cref="ViewManager"/>.
          /// </summary>
          /// <param name="manager"><see cref="ViewManager"/> управляющий инструментом.</param>
          public DynamicZoomTool(ViewManager manager)
              : base(manager)
          {
          }
          /// <summary>
          /// Получает курсор <see cref="Cursor"/>, используемый для указания, что заданный
          /// инструмент <see cref="Tool"/> в настоящее время активен.
          /// </summary>
          /// <returns>Курсор <see cref="Cursor"/>, используемый для указания, что <see cref="Tool"/>
          /// в настоящее время активен.</returns>
          public override Cursor GetCursor()
          {
              return Viewing.ViewCursors.DynamicZoom;
          }
          bool mousePressed;
          double oldY;
          public override void MouseDown(MouseArguments args)
          {
              mousePressed = true;
              oldY = args.Y;
          }
          public override void MouseMove(MouseArguments args)
          {
              if (mousePressed)
              {
                  Manager.View.ChangeZoom(new Vector(args.X, args.Y),
                      Math.Min(100, Math.Max(0.1, Manager.View.Zoom.Scale * (1 + (oldY - args.Y) * ScaleFactor))));
                  // The reference point is reset each move so the change compounds per step rather
                  // than from the press point.
                  oldY = args.Y;
              }
          }
          public override void MouseUp(MouseArguments args)
          {
              mousePressed = false;
          }
      }
  }
