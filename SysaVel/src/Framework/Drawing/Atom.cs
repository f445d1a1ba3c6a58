using System;
using SysaVel.Framework.Localization;

namespace SysaVel.Framework.Drawing
{
	/// <summary>
	/// A small value object (a fill, a stroke, a shadow...) that owners keep frozen: an owner
	/// stores the frozen copy that <see cref="GetImmutableOrNull"/> gives, so changing the
	/// object the caller still holds does not change the owner. Setters of an atom call
	/// <see cref="CheckMutable"/>.
	/// </summary>
	[Serializable]
	public abstract class Atom : ICloneable
	{
		private bool immutable;

		public bool IsImmutable
		{
			get { return immutable; }
		}

		/// <summary>Throws when the atom is frozen.</summary>
		protected void CheckMutable()
		{
			if (immutable)
				throw new InvalidOperationException(Language.CurrentLanguage.GetString("Framework.Exceptions", "AtomIsImmutable", "The object can not be changed."));
		}

		public abstract object Clone();

		/// <summary>
		/// Null for null; a frozen atom as it is; an unfrozen atom as a frozen copy; any other
		/// object as it is.
		/// </summary>
		public static object GetImmutableOrNull(object value)
		{
			Atom atom = value as Atom;
			if (atom == null || atom.immutable)
				return value;
			Atom copy = (Atom)atom.Clone();
			copy.immutable = true;
			return copy;
		}
	}
}
