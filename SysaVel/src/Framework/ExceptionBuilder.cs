/*
 * Gathers factory methods that create the framework's argument and state exceptions with localized
 * messages. Each method returns the exception instead of throwing it, so callers write throw
 * ExceptionBuilder.Something(...). The message is looked up in the current language when the
 * exception is built, with English text as the default. The parameter name is passed to each
 * exception type in the order its constructor expects.
 */
using System;
using SysaVel.Framework.Localization;

namespace SysaVel.Framework
{
	/// <summary>
	/// Builds the exceptions the framework throws, with messages taken from the current language
	/// (section "Framework.Exceptions") and an English default.
	/// </summary>
	internal static partial class ExceptionBuilder
	{
		private static string Message(string key, string defaultValue, params object[] prms)
		{
			// Every message comes from the section "Framework.Exceptions": key names the entry,
			// defaultValue is the English text, and prms are passed on for the placeholders.
			return Language.CurrentLanguage.GetString("Framework.Exceptions", key, defaultValue, prms);
		}

		public static Exception ArgumentNull(string argument)
		{
			// ArgumentNullException takes the parameter name first and the message second, which
			// is the reverse of ArgumentException below.
			return new ArgumentNullException(argument, Message("ArgumentNull", "Argument {0} must not be null.", argument));
		}

		public static Exception ArgumentInvalid(string argument)
		{
			return new ArgumentException(Message("ArgumentInvalid", "Argument {0} is invalid.", argument), argument);
		}

		public static Exception ArgumentEqual(string argument, object value)
		{
			return new ArgumentException(Message("ArgumentEqual", "Argument {0} must not be equal to {1}.", argument, value), argument);
		}

		public static Exception ArgumentNegative(string argument)
		{
			return new ArgumentOutOfRangeException(argument, Message("ArgumentNegative", "Argument {0} must not be negative.", argument));
		}

		public static Exception ArgumentNegativeOrZero(string argument)
		{
			return new ArgumentOutOfRangeException(argument, Message("ArgumentNegativeOrZero", "Argument {0} must be positive.", argument));
		}

		public static Exception ArgumentGreaterOrEqualLimitation(string argument, string limitation)
		{
			// limitation is given as text, so the caller decides how the bound is written.
			return new ArgumentOutOfRangeException(argument, Message("ArgumentGreaterOrEqualLimitation", "Argument {0} must be less than {1}.", argument, limitation));
		}

		public static Exception ArgumentOutOfEnumerableRange(string argument, string enumerable)
		{
			return new ArgumentOutOfRangeException(argument, Message("ArgumentOutOfEnumerableRange", "Argument {0} is out of the range of {1}.", argument, enumerable));
		}

		public static Exception ArrayEmpty(string argument)
		{
			return new ArgumentException(Message("ArrayEmpty", "Array {0} must not be empty.", argument), argument);
		}

		public static Exception ArrayHasInvalidLength(string argument, int length)
		{
			return new ArgumentException(Message("ArrayHasInvalidLength", "Array {0} must have length {1}.", argument, length), argument);
		}

		public static Exception InvalidArgumentTogetherPropertyState(string argument, string property)
		{
			return new ArgumentException(Message("InvalidArgumentTogetherPropertyState", "Argument {0} is invalid for the current value of {1}.", argument, property), argument);
		}

		public static Exception InvalidArgumentTogetherMultiplePropertiesState(string argument, string[] properties)
		{
			// The property names are joined with ", ", so {"Width", "Height"} appears as "Width,
			// Height"; a null array makes string.Join throw.
			return new ArgumentException(Message("InvalidArgumentTogetherMultiplePropertiesState", "Argument {0} is invalid for the current values of {1}.", argument, string.Join(", ", properties)), argument);
		}

		public static Exception PreOperationRequired(string operation)
		{
			// No parameter applies here, so the exception is an InvalidOperationException without
			// a parameter name.
			return new InvalidOperationException(Message("PreOperationRequired", "{0} must be called first.", operation));
		}
	}
}
