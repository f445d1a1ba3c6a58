using System;
using System.Collections;
using System.ComponentModel;

namespace SysaVel.Framework.Localization
{
	/// <summary>
	/// One localized property of a component: the property takes the text found under the
	/// section and name in the current language, or the default.
	/// </summary>
	public class LocalizationBind
	{
		private readonly string sectionName;
		private readonly string stringName;
		private readonly string propertyName;
		private readonly string defaultValue;

		public LocalizationBind(string sectionName, string stringName, string propertyName, string defaultValue)
		{
			this.sectionName = sectionName;
			this.stringName = stringName;
			this.propertyName = propertyName;
			this.defaultValue = defaultValue;
		}

		public string SectionName { get { return sectionName; } }
		public string StringName { get { return stringName; } }
		public string PropertyName { get { return propertyName; } }
		public string DefaultValue { get { return defaultValue; } }

		internal void Apply(object target)
		{
			PropertyDescriptor property = TypeDescriptor.GetProperties(target)[propertyName];
			if (property != null && !property.IsReadOnly)
				property.SetValue(target, Language.CurrentLanguage.GetString(sectionName, stringName, defaultValue));
		}
	}

	/// <summary>The localized properties of one component.</summary>
	public class LocalizationBindCollection : CollectionBase
	{
		private readonly LocalizationProvider provider;

		public LocalizationBindCollection(LocalizationProvider provider, IList binds)
		{
			this.provider = provider;
			foreach (LocalizationBind bind in binds)
				List.Add(bind);
		}

		public LocalizationProvider Provider
		{
			get { return provider; }
		}

		public LocalizationBind this[int index]
		{
			get { return (LocalizationBind)List[index]; }
		}
	}

	/// <summary>
	/// Keeps the texts of a form's components in the current language: the designer code gives
	/// each component its binds, and the texts are set again whenever the language changes.
	/// </summary>
	[ProvideProperty("Localization", typeof(object))]
	public class LocalizationProvider : Component, IExtenderProvider
	{
		private readonly Hashtable binds = new Hashtable();

		public LocalizationProvider()
		{
			Language.CurrentLangugeChanged += Language_CurrentLanguageChanged;
		}

		public LocalizationProvider(IContainer container)
			: this()
		{
			container.Add(this);
		}

		/// <summary>Raised after the texts were set for a new current language.</summary>
		public event EventHandler CurrentLangugeChanged;

		/// <summary>Raised when a component's binds change.</summary>
		public event EventHandler LocalizePropertiesChanged;

		public bool CanExtend(object extendee)
		{
			return extendee != null && !(extendee is LocalizationProvider);
		}

		public LocalizationBindCollection GetLocalization(object target)
		{
			return (LocalizationBindCollection)binds[target];
		}

		public void SetLocalization(object target, LocalizationBindCollection localization)
		{
			binds[target] = localization;
			foreach (LocalizationBind bind in localization)
				bind.Apply(target);
			EventHandler handler = LocalizePropertiesChanged;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		/// <summary>Sets every bound property from the current language.</summary>
		public void Localize()
		{
			foreach (DictionaryEntry entry in binds)
				foreach (LocalizationBind bind in (LocalizationBindCollection)entry.Value)
					bind.Apply(entry.Key);
		}

		private void Language_CurrentLanguageChanged(object sender, EventArgs e)
		{
			Localize();
			EventHandler handler = CurrentLangugeChanged;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Language.CurrentLangugeChanged -= Language_CurrentLanguageChanged;
			base.Dispose(disposing);
		}
	}
}
