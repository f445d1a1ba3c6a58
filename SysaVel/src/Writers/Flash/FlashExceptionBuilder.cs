/*
 * Builds the exceptions raised by the Flash path and point code, each with a message looked up
 * through Language.CurrentLanguage under the "Writers.Flash.Exceptions" section, with the English
 * text given inline as the fallback. Each factory returns the exception instead of throwing it, so
 * callers write throw FlashExceptionBuilder.Name(), as FlashPath and PointTangent do.
 */
using System;
using SysaVel.Framework.Localization;
using exceptions=SysaVel.Writers.Flash;

namespace SysaVel.Writers.Flash
{
	internal class FlashExceptionBuilder 
	{
		/// <summary>
		/// The private constructor leaves the static factories as the only way to use the class.
		/// </summary>
		private FlashExceptionBuilder()
		{}

		// GRAPHIC EXCEPTIONS

		//------------------------------------------------------
		// INT: UnknownGraphicsPathStructure
		//------------------------------------------------------
		public static Exception UnknownGraphicsPathStructure( string arg )
		{
			// The argument name is used twice: as the value for {0} in the message and, below, as
			// the exception's parameter name.
			string msg = Language.CurrentLanguage.GetString( "Writers.Flash.Exceptions", "UnknownGraphicsPathStructure", "Argument {0} have unknown GraphicsPath structure", new object[]{ arg } );

			return new ArgumentException( msg , arg );
		}

		//------------------------------------------------------
		// INT: FirstPointMustBeMoveToPoint
		//------------------------------------------------------
		public static Exception FirstPointMustBeMoveToPoint()
		{
			// The resource key differs in case from the method name; a localized entry must use
			// this key exactly as written.
			string msg = Language.CurrentLanguage.GetString("Writers.Flash.Exceptions", "FirstPointMustBeMovetoPoint", "First point must be MOVETO point");
			return new InvalidOperationException(msg);
		}

		//------------------------------------------------------
		// INT: InvalidDefineBezierCurve
		//------------------------------------------------------
		public static Exception InvalidDefineBezierCurve()
		{
			// This resource key also differs from the method name, so translations have to be
			// stored under it as written.
			string msg = Language.CurrentLanguage.GetString("Writers.Flash.Exceptions", "InfalidDefineBezierCurve", "Bezier curve must be defined by two consequent points");
			return new InvalidOperationException(msg);
		}

		//------------------------------------------------------
		// INT: UsingIdenticalPoint
		//------------------------------------------------------
		public static Exception UsingIdenticalPoint()
		{
			string msg = Language.CurrentLanguage.GetString("Writers.Flash.Exceptions", "UsingIdenticalPoint", "Can not use two identical points");
			return new ArgumentException(msg);
		}

		//---------------------------------------------------------
		// Bitmap Exceptions
		//---------------------------------------------------------
		public static Exception SizeMustBePositive()
		{
			string msg = Language.CurrentLanguage.GetString("Writers.Flash.Exceptions", "SizeMustBePositive", "Size must be positive");
			return new InvalidOperationException(msg);
		}

		public static Exception LocationMustBePositive()
		{
			string msg = Language.CurrentLanguage.GetString("Writers.Flash.Exceptions", "LocationMustBePositive", "Location must be positive");
			return new InvalidOperationException(msg);
		}

		//---------------------------------------------------------
		// FlashContainer Exceptions
		//---------------------------------------------------------
		public static Exception UnknownFlashPointType()
		{
			string msg = Language.CurrentLanguage.GetString("Writers.Flash.Exceptions", "UnknownFlashPointType", "Unknown FlashPointType");
			return new InvalidOperationException(msg);
		}

	}
}
