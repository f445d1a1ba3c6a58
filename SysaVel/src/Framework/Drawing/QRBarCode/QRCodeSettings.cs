/*
 * Holds QR code settings: it adds a mask to the shared CodeSettings, caps the version at 40, and
 * treats two instances as equal when the base settings, mask and version all match, with a hash
 * built from the same values.
 */
using System;
using System.Drawing.Design;
using System.Drawing.Printing;
using System.ComponentModel;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Utilities;

namespace SysaVel.Framework.Drawing.QRBarCode
{
	/// <summary>
	///  Определяет параметры QRCode.
	/// </summary>
	[TypeConverter(typeof(GenericTypeConverter))]
	public class QRCodeSettings : CodeSettings
	{
		#region Constructors

		/// <summary>
		///  Конструктор по умолчанию.
		/// </summary>
		public QRCodeSettings()
		{
		}

		#endregion Constructors

	    #region Fields

		/// <summary>
		/// Backs Mask; the DefaultValue attribute only informs designers and serialization and does
		/// not set this field.
		/// </summary>
		private QRCodeMask mask;

		#endregion Fields

		#region Properties

		/// <summary>
		/// Определяет маску кода.
		/// </summary>
		[DefaultValue(QRCodeMask.Mask000)]
		[XSerializable]
		[LocalizableDescription("Reporting.Descriptions", "QRCodeSettings.Mask", "Determines mask of QRCode.")]
		public QRCodeMask Mask
		{
			get { return this.mask; }
			set { this.mask = value; }
		}

		#endregion Properties

		#region Methods

	    protected override int MaxVersion()
	    {
	        // The QR standard defines symbol versions 1 through 40.
	        return 40;
	    }

	    #region Base class override

	    /// <summary>Testing for equality</summary>
		public override bool Equals(object obj)
		{
			// The as-cast yields null for null or any other type, so both compare unequal.
			var qrCodeSettingsObj = obj as QRCodeSettings;
			if (qrCodeSettingsObj == null)
			{
				return false;
			}

			if (!base.Equals(qrCodeSettingsObj))
			{
				return false;
			}

			if (this.Mask != qrCodeSettingsObj.Mask)
			{
				return false;
			}

			return this.Version == qrCodeSettingsObj.Version;
		}


		/// <inheritdoc />
		public override int GetHashCode()
		{
		    int versionHash;
		    int maskHash;
		    int settingsHash;

		    unchecked
		    {
		        versionHash = this.Version;
                maskHash = (int)(this.Mask);
		        settingsHash = base.GetHashCode();
		    }

		    // XOR keeps equal objects on equal hashes; for example, version 5 and a mask valued 3
		    // give 6 before mixing in the base hash.
		    return versionHash ^ maskHash ^ settingsHash;
		}
		#endregion Base class override

		#endregion Methods
	}
}
