/*
 * Adds the exception for a type that does not derive from a required base type.
 */
using System;

namespace SysaVel.Framework
{
	internal static partial class ExceptionBuilder
	{
		public static Exception TypeMustBeDerrivedFrom(string baseTypeName)
		{
			return new ArgumentException(Message("TypeMustBeDerrivedFrom", "The type must be derived from {0}.", baseTypeName));
		}
	}
}
