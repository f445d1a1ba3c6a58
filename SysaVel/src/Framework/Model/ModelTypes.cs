/*
 * Holds the element model's small shared types: a typed element list, event data naming a
 * rectangle to repaint, the text-search options and arguments, and a builder for the model's
 * exceptions. The types share no state. All are plain holders except the builder, whose messages
 * come from the current language under the Framework.Model.Exceptions section and whose methods
 * only create exceptions, leaving the throw to the caller.
 */
using System.Collections;

namespace SysaVel.Framework.Model
{
	/// <summary>A list of elements (a selection or the result of a search).</summary>
	public class IElementCollection : CollectionBase
	{
		public IElementCollection()
		{
		}

		/// <summary>
		/// The cast relies on every item being an IElement. Add keeps that true as long as items
		/// only enter through it. An index out of range throws from the inner list.
		/// </summary>
		public IElement this[int index]
		{
			get { return (IElement)List[index]; }
		}

		/// <summary>
		/// Returns the index the element was stored at. Duplicates are not rejected.
		/// </summary>
		public int Add(IElement element)
		{
			return List.Add(element);
		}

		public bool Contains(IElement element)
		{
			return List.Contains(element);
		}
	}

	/// <summary>The area of a root element to repaint.</summary>
	public class InvalidateEventArgs : System.EventArgs
	{
		private readonly Drawing.VectorRectangle region;

		public InvalidateEventArgs(Drawing.VectorRectangle region)
		{
			this.region = region;
		}

		public Drawing.VectorRectangle Region
		{
			get { return region; }
		}
	}

	/// <summary>Options of a text search.</summary>
	[System.Flags]
	public enum FindTextOptions
	{
		/// <summary>
		/// The values are bit flags and combine with |. MatchCase | WholeWord is 3, and None asks
		/// for neither.
		/// </summary>
		None = 0,
		MatchCase = 1,
		WholeWord = 2
	}

	/// <summary>What a document search looks for, how, and in which direction.</summary>
	public class FindTextArgument
	{
		private readonly string findText;
		private readonly FindTextOptions options;
		private readonly FindDirection findDirection;

		public FindTextArgument(string findText, FindTextOptions options, FindDirection findDirection)
		{
			this.findText = findText;
			this.options = options;
			this.findDirection = findDirection;
		}

		public string FindText { get { return findText; } }
		public FindTextOptions Options { get { return options; } }
		public FindDirection FindDirection { get { return findDirection; } }
	}

	/// <summary>Builds the exceptions of the element model.</summary>
	internal static class ModelExceptionBuilder
	{
		/// <summary>
		/// The key and defaultValue go to GetString in one fixed section, and prms fill
		/// placeholders such as {0}.
		/// </summary>
		private static string Message(string key, string defaultValue, params object[] prms)
		{
			return Localization.Language.CurrentLanguage.GetString("Framework.Model.Exceptions", key, defaultValue, prms);
		}

		/// <summary>
		/// Each method returns the exception rather than throwing it, so callers write throw
		/// ModelExceptionBuilder.UnknownElement().
		/// </summary>
		public static System.Exception UnknownElement()
		{
			return new System.ArgumentException(Message("UnknownElement", "The element does not belong to the document shown."));
		}

		public static System.Exception UnknownPage()
		{
			return new System.ArgumentException(Message("UnknownPage", "The page does not belong to the document shown."));
		}

		public static System.Exception PageNotFound()
		{
			return new System.InvalidOperationException(Message("PageNotFound", "The page was not found."));
		}

		public static System.Exception CanNotMoveElements()
		{
			return new System.InvalidOperationException(Message("CanNotMoveElements", "The elements can not be moved."));
		}

		public static System.Exception ArgumentContainedUnknownElement(string argument)
		{
			// The argument name is used twice: as {0} in the message and as the exception's
			// ParamName.
			return new System.ArgumentException(Message("ArgumentContainedUnknownElement", "Argument {0} holds an element that is not in the composite.", argument), argument);
		}
	}
}
