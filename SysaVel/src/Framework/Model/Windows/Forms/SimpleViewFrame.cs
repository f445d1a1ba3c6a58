using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Windows.Forms;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model;
using SysaVel.Framework.Model.Viewing;

namespace SysaVel.Framework.Model.Windows.Forms
{
	/// <summary>
	/// Представляет фрейм для просмотра объекта класса <see cref="Viewing.View"/>.
	/// </summary>
	[ToolboxItem(false)]
	public class SimpleViewFrame : UserControl, IViewFrame, IServiceProvider
	{
		#region Поля и свойства

		private System.ComponentModel.Container components;

		private ViewManager manager;

		private ArrayList serviceProviderList = new ArrayList();

		/// <summary>
		/// Определяет используемый ресурс отображения.
		/// </summary>
		[ExcludeDocumentation, Browsable(false)]
		public Viewing.View View
		{
			get
			{
				return manager.View;
			}
		}

		/// <summary>
		/// Определяет используемый инструмент вьювера.
		/// </summary>
		[ExcludeDocumentation, Browsable(false)] 
		public Tool Tool
		{
			get
			{
				return manager.Tool;
			}
		}

		/// <summary>
		/// Определяет менеджер вью
		/// </summary>
		[ExcludeDocumentation, Browsable(false)]
		public ViewManager Manager
		{
			get
			{
				return manager;
			}
		}

		/// <summary>
		/// This hides Control.ClientSize with a size in document units. For a 200-pixel width at
		/// DocumentDPI 300 and ScreenDPI 100, it gives 600.
		/// </summary>
		private new Vector ClientSize
		{
			get
			{
				return new Vector(ViewRectangle.Width * View.DocumentDPI / View.ScreenDPI, ViewRectangle.Height * View.DocumentDPI / View.ScreenDPI);
			}
		}

		Vector IViewFrame.ClientSize 
		{ 
			get
			{
				return ClientSize;
			} 
		}

		#endregion

		#region Конструкторы и диструкторы
		/// <summary>
		/// Инициализирует новый экземпляр <see cref="SimpleViewFrame"/>.
		/// </summary>
		public SimpleViewFrame() : base()
		{
			InitializeComponent();
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.Selectable, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			// The manager is created last, because it receives this frame after the styles are
			// set.
			manager = new ViewManager(this);
		}
		#endregion

		#region IServiceProvider Members

		object IServiceProvider.GetService(Type serviceType)
		{
			return GetService(serviceType);
		}

		/// <summary>
		/// Выполняет обработку события <see cref="IServiceProvider.GetService"/>  .
		/// </summary>
		[ExcludeDocumentation]
		protected override object GetService(Type service)
		{
			// Providers are asked in the order they were added, and the first non-null result is
			// used. The control's own services are used only as a fallback.
			foreach(IServiceProvider provider in serviceProviderList)
			{
				object result = provider.GetService(service);
				if (result != null)
				{
					return result;
				}
			}
			return base.GetService(service);
		}

		/// <summary>
		/// Добавляет объект <see cref="IServiceProvider"/> и его дочерние компоненты в контейнер.
		/// </summary>
		/// <param name="provider">Новый <see cref="IServiceProvider"/> для контейнера.</param>
		[ExcludeDocumentation]
		public void AddServiceProvider(IServiceProvider provider)
		{
			// Duplicates are ignored so that a provider is not queried twice.
			if (!serviceProviderList.Contains(provider))
			{
				serviceProviderList.Add(provider);
			}
		}

		/// <summary>
		/// Удаляет объект <see cref="IServiceProvider"/> и его дочерние компоненты из контейнера.
		/// </summary>
		/// <param name="provider">удаляемый <see cref="IServiceProvider"/> из контейнера.</param>
		[ExcludeDocumentation]
		public void RemoveServiceProvider(IServiceProvider provider)
		{
			serviceProviderList.Remove(provider);
		}
		#endregion IServiceProvider Members

		#region Вспомогательные методы

		private void InitializeComponent()
		{
			this.Name = "SimpleViewFrame";
		}

		/// <summary>
		/// Обновляет текущее представление.
		/// </summary>
		protected virtual void UpdateView()
		{
			if (Tool != null)
			{
				this.Cursor = Tool.GetCursor();
			}
		}

		void IViewFrame.UpdateView()
		{
			UpdateView();
		}

		#endregion

		#region Вспомогательные виртуальные методы
		/// <summary>
		/// Производит обработку события изменения размера визуального контрола.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			UpdateView();
			this.Invalidate();
		}

		/// <summary>
		/// Производит отрисовку видимой части документа. 
		/// </summary>
		/// <param name="e">Объект <see cref="PaintEventArgs"/>, указывающий параметры для наращивание контрола.</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (View != null)
			{
				// The container isolates the clip and translation, so EndContainer restores the
				// Graphics state for later painting.
				GraphicsContainer state = e.Graphics.BeginContainer();
				e.Graphics.Clip = new Region(ViewRectangle);
				e.Graphics.TranslateTransform((float)(ViewRectangle.X*View.DocumentDPI / View.ScreenDPI), (float)(ViewRectangle.Y * View.DocumentDPI / View.ScreenDPI));
				GDIPlusStream stream = new GDIPlusStream(e.Graphics);
				// The right and bottom values are passed as size arguments without subtracting
				// left and top, so the area can extend past the clip.
				VectorRectangle area = new VectorRectangle((e.ClipRectangle.Left * View.DocumentDPI / View.ScreenDPI) - ViewRectangle.X * View.DocumentDPI / View.ScreenDPI,
					(e.ClipRectangle.Top * View.DocumentDPI / View.ScreenDPI) - ViewRectangle.Y * View.DocumentDPI / View.ScreenDPI,
					(e.ClipRectangle.Right * View.DocumentDPI / View.ScreenDPI),
					(e.ClipRectangle.Bottom * View.DocumentDPI / View.ScreenDPI));
				View.Paint(new PaintArguments(stream, area));
				// The tool paints after the view, so its overlays appear on top of the document.
				Tool.Paint(new PaintArguments(stream, area));
				e.Graphics.EndContainer(state);
			}
		}	

		/// <summary>
		/// Возвращает отображаемую часть визуального элемента.
		/// </summary>
		protected virtual Rectangle ViewRectangle
		{
			get
			{
				return this.DisplayRectangle;
			}
		}

		#endregion

		/// <summary>
		/// Освобождает все используемые неуправляемые и управляемые ресурсы.
		/// </summary>
		/// <param name="disposing">Если выполняется освобождение управляемых ресурсов - <b>true</b>, иначе - <b>false</b>.</param>
		[ExcludeDocumentation]
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if (components != null)
                    components.Dispose();
			}
			base.Dispose( disposing );
		}

		object IViewFrame.GetService(Type serviceType)
		{
			return GetService(serviceType);
		}

		void IViewFrame.Invalidate(VectorRectangle rectangle)
		{
			// The rectangle is converted from document units to pixels. It is widened by 2 on each
			// side plus 1 extra, so antialiased edges and borders are repainted too.
			rectangle = new VectorRectangle(
					rectangle.Left * View.ScreenDPI / View.DocumentDPI -2,
					rectangle.Top * View.ScreenDPI / View.DocumentDPI - 2,
					rectangle.Width * View.ScreenDPI / View.DocumentDPI + 5,
					rectangle.Height * View.ScreenDPI / View.DocumentDPI+5
					);
			// The offset of ViewRectangle is added, because the view's coordinates start at its
			// origin rather than at the control's.
			rectangle.Location = rectangle.Location + (Vector)ViewRectangle.Location;
			this.Invalidate((Rectangle)rectangle);
		}
		void IViewFrame.Invalidate()
		{
			this.Invalidate();
		}

		#region Методы обработки входных сигналов
		private MouseArguments CreateMouseArguments(MouseEventArgs e)
		{
			// The modifier checks use equality, so a combination such as Ctrl+Shift sets none of
			// the three flags.
			return new MouseArguments((e.X - ViewRectangle.X) * View.DocumentDPI / View.ScreenDPI, (e.Y - ViewRectangle.Y) * View.DocumentDPI / View.ScreenDPI,
				e.Button, e.Clicks, e.Delta, Control.ModifierKeys == Keys.Control, Control.ModifierKeys == Keys.Alt, Control.ModifierKeys == Keys.Shift);
		}

		/// <summary>
		/// Выполняет обработку события <see cref="Control.MouseWheel"/>.
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel (e);
			Tool.MouseWheel(CreateMouseArguments(e));
		}

		/// <summary>
		/// Выполняет обработку события <see cref="Control.MouseDown"/>.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);
			Tool.MouseDown(CreateMouseArguments(e));
			// Taking focus on click lets the tool receive the key events that follow.
			this.Focus();
		}

		/// <summary>
		/// Выполняет обработку события <see cref="Control.MouseLeave"/>.
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave (e);
			Tool.MouseLeave(e);
		}

		/// <summary>
		/// Выполняет обработку события <see cref="Control.MouseEnter"/>.
		/// </summary>
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter (e);
			Tool.MouseEnter(e);
		}

		/// <summary>
		/// Выполняет обработку события <see cref="Control.MouseMove"/>.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);
			// Exceptions during a mouse move are swallowed, so a failing tool does not interrupt
			// every move.
			try
			{
				MouseArguments args = CreateMouseArguments(e);
				Tool.MouseMove(args);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Выполняет обработку события <see cref="Control.MouseUp"/>.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp (e);
			Tool.MouseUp(CreateMouseArguments(e));
		}

		/// <summary>
		/// Выполняет обработку события <see cref="Control.KeyDown"/>.
		/// </summary>
		/// <param name="e">Объект <see cref="KeyEventArgs"/>, содержащий информацию.</param>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// The tool sees the key before the base handlers and the KeyDown subscribers do.
			Tool.KeyDown(new KeyboardArguments(e));
			base.OnKeyDown (e);
		}

		/// <summary>
		/// Выполняет обработку события <see cref="Control.KeyUp"/>.
		/// </summary>
		/// <param name="e">Объект <see cref="KeyEventArgs"/>, содержащий информацию.</param>
		protected override void OnKeyUp(KeyEventArgs e)
		{
			Tool.KeyUp(new KeyboardArguments(e));
			base.OnKeyUp (e);
		}

		/// <summary>
		/// Возвращает или задает значение управляющего ключа, который определяет, является ли нажатая клавиша входным ключом или обычным ключом, обрабатывающим контроллер.
		/// </summary>
        [ExcludeDocumentation]
		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData)
			{
				// The arrow keys are marked as input keys so they reach OnKeyDown instead of moving
				// focus.
				case Keys.Up:
					return true;
				case Keys.Down:
					return true;
				case Keys.Left:
					return true;
				case Keys.Right:
					return true;
				default:
					return base.IsInputKey(keyData);
			}
		}



		/// <summary>
		/// Выполняет обработку события <see cref="Control.Enter"/>.
		/// </summary>
		/// <param name="e">Объект <see cref="EventArgs"/>, содержащий информацию.</param>
		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter (e);
		}
		#endregion
	}
}
