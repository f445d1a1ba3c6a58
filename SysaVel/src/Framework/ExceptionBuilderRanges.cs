/*
 * Adds range-related argument exceptions to the shared factory; their messages are looked up like
 * all the others.
 */
using System;

namespace SysaVel.Framework
{
	internal static partial class ExceptionBuilder
	{
		public static Exception ArgumentOutOfRange(string argument)
		{
			return new ArgumentOutOfRangeException(argument, Message("ArgumentOutOfRange", "Argument {0} is out of range.", argument));
		}

		public static Exception ArgumentOutOfSpecificRange(string argument, object minimum, object maximum)
		{
			return new ArgumentOutOfRangeException(argument, Message("ArgumentOutOfSpecificRange", "Argument {0} must be between {1} and {2}.", argument, minimum, maximum));
		}

		public static Exception ArgumentZero(string argument)
		{
			// Built as a plain ArgumentException rather than an ArgumentOutOfRangeException, so
			// catch blocks for out-of-range errors do not see it.
			return new ArgumentException(Message("ArgumentZero", "Argument {0} must not be zero.", argument), argument);
		}
	}
}
