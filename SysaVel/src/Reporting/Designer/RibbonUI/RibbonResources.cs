// The images of the ribbon designer: blank placeholders (RibbonResources.resx), read as the
// generated resource class of a Visual Studio project reads them.
namespace SysaVel.Reporting.Designer.RibbonUI
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Only static members. Every image goes through one shared ResourceManager, and each getter
    /// runs a new GetObject call without storing the result.
    /// </summary>
    internal class RibbonResources
    {
        /// <summary>
        /// Null until the first image or ResourceManager is requested, then reused by every later
        /// lookup.
        /// </summary>
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // The base name must match the name of the resources embedded in this class's
                // assembly; otherwise lookups fail with MissingManifestResourceException.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("SysaVel.Reporting.Designer.RibbonUI.RibbonResources", typeof(RibbonResources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// Null by default, which makes ResourceManager use the current thread's UI culture.
        /// Setting it changes every later lookup.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// Looks the name up for Culture and casts to Bitmap. A name with no entry gives null, and
        /// an entry of another type throws InvalidCastException.
        /// </summary>
        private static Bitmap GetBitmap(string name)
        {
            return (Bitmap)ResourceManager.GetObject(name, Culture);
        }

        /// <summary>
        /// Each property passes its own name as the key. Lookups are case-sensitive unless
        /// IgnoreCase is set, so renaming the property or the entry alone makes the getter return
        /// null.
        /// </summary>
        internal static Bitmap AlignContentBottomCenter16 { get { return GetBitmap("AlignContentBottomCenter16"); } }
        internal static Bitmap AlignContentBottomLeft16 { get { return GetBitmap("AlignContentBottomLeft16"); } }
        internal static Bitmap AlignContentBottomRight16 { get { return GetBitmap("AlignContentBottomRight16"); } }
        internal static Bitmap AlignContentMiddleCenter16 { get { return GetBitmap("AlignContentMiddleCenter16"); } }
        internal static Bitmap AlignContentMiddleLeft16 { get { return GetBitmap("AlignContentMiddleLeft16"); } }
        internal static Bitmap AlignContentMiddleRight16 { get { return GetBitmap("AlignContentMiddleRight16"); } }
        /// <summary>
        /// Among the AlignContent names, only Rotate has both a 16 and a 32 entry; the others exist
        /// under their 16 name only.
        /// </summary>
        internal static Bitmap AlignContentRotate16 { get { return GetBitmap("AlignContentRotate16"); } }
        internal static Bitmap AlignContentRotate32 { get { return GetBitmap("AlignContentRotate32"); } }
        internal static Bitmap AlignContentTopCenter16 { get { return GetBitmap("AlignContentTopCenter16"); } }
        internal static Bitmap AlignContentTopLeft16 { get { return GetBitmap("AlignContentTopLeft16"); } }
        internal static Bitmap AlignContentTopRight16 { get { return GetBitmap("AlignContentTopRight16"); } }
        /// <summary>
        /// AppButton24 is the only key ending in 24 and is read exactly as written.
        /// </summary>
        internal static Bitmap AppButton24 { get { return GetBitmap("AppButton24"); } }
        internal static Bitmap AutoLayoutBands16 { get { return GetBitmap("AutoLayoutBands16"); } }
        internal static Bitmap BarCodeSettings16 { get { return GetBitmap("BarCodeSettings16"); } }
        internal static Bitmap BarColor16 { get { return GetBitmap("BarColor16"); } }
        internal static Bitmap BarColor32 { get { return GetBitmap("BarColor32"); } }
        internal static Bitmap BlankImage32 { get { return GetBitmap("BlankImage32"); } }
        /// <summary>
        /// The Border keys All, Bottom, Fill, Left, Margins, None, Right and Top each come in 16
        /// and 32. LineColor and the LineStyle set exist as 16 only.
        /// </summary>
        internal static Bitmap BorderAll16 { get { return GetBitmap("BorderAll16"); } }
        internal static Bitmap BorderAll32 { get { return GetBitmap("BorderAll32"); } }
        internal static Bitmap BorderBottom16 { get { return GetBitmap("BorderBottom16"); } }
        internal static Bitmap BorderBottom32 { get { return GetBitmap("BorderBottom32"); } }
        internal static Bitmap BorderFill16 { get { return GetBitmap("BorderFill16"); } }
        internal static Bitmap BorderFill32 { get { return GetBitmap("BorderFill32"); } }
        internal static Bitmap BorderLeft16 { get { return GetBitmap("BorderLeft16"); } }
        internal static Bitmap BorderLeft32 { get { return GetBitmap("BorderLeft32"); } }
        internal static Bitmap BorderLineColor16 { get { return GetBitmap("BorderLineColor16"); } }
        /// <summary>
        /// The BorderLineStyle keys form one set, one per line style, all under the 16 suffix.
        /// </summary>
        internal static Bitmap BorderLineStyleDashAndDotLine16 { get { return GetBitmap("BorderLineStyleDashAndDotLine16"); } }
        internal static Bitmap BorderLineStyleDashAndDoubleDotLine16 { get { return GetBitmap("BorderLineStyleDashAndDoubleDotLine16"); } }
        internal static Bitmap BorderLineStyleDashedLine16 { get { return GetBitmap("BorderLineStyleDashedLine16"); } }
        internal static Bitmap BorderLineStyleDottedLine16 { get { return GetBitmap("BorderLineStyleDottedLine16"); } }
        internal static Bitmap BorderLineStyleNone16 { get { return GetBitmap("BorderLineStyleNone16"); } }
        internal static Bitmap BorderLineStyleSolid16 { get { return GetBitmap("BorderLineStyleSolid16"); } }
        internal static Bitmap BorderMargins16 { get { return GetBitmap("BorderMargins16"); } }
        internal static Bitmap BorderMargins32 { get { return GetBitmap("BorderMargins32"); } }
        internal static Bitmap BorderNone16 { get { return GetBitmap("BorderNone16"); } }
        internal static Bitmap BorderNone32 { get { return GetBitmap("BorderNone32"); } }
        internal static Bitmap BorderRight16 { get { return GetBitmap("BorderRight16"); } }
        internal static Bitmap BorderRight32 { get { return GetBitmap("BorderRight32"); } }
        internal static Bitmap BorderTop16 { get { return GetBitmap("BorderTop16"); } }
        internal static Bitmap BorderTop32 { get { return GetBitmap("BorderTop32"); } }
        /// <summary>
        /// Copy, Cut and Delete exist only as 16, while Paste exists only as 32.
        /// </summary>
        internal static Bitmap ClipboardCopy16 { get { return GetBitmap("ClipboardCopy16"); } }
        internal static Bitmap ClipboardCut16 { get { return GetBitmap("ClipboardCut16"); } }
        internal static Bitmap ClipboardDelete16 { get { return GetBitmap("ClipboardDelete16"); } }
        internal static Bitmap ClipboardPaste32 { get { return GetBitmap("ClipboardPaste32"); } }
        internal static Bitmap Columns16 { get { return GetBitmap("Columns16"); } }
        /// <summary>
        /// All DataSettings keys are 16; GroupExpression alone also has a 32 entry.
        /// </summary>
        internal static Bitmap DataSettings16 { get { return GetBitmap("DataSettings16"); } }
        internal static Bitmap DataSettingsFilter16 { get { return GetBitmap("DataSettingsFilter16"); } }
        internal static Bitmap DataSettingsGroupExpression16 { get { return GetBitmap("DataSettingsGroupExpression16"); } }
        internal static Bitmap DataSettingsGroupExpression32 { get { return GetBitmap("DataSettingsGroupExpression32"); } }
        internal static Bitmap DataSettingsLayout16 { get { return GetBitmap("DataSettingsLayout16"); } }
        internal static Bitmap DataSettingsOrderAsc16 { get { return GetBitmap("DataSettingsOrderAsc16"); } }
        internal static Bitmap DataSettingsOrderDesc16 { get { return GetBitmap("DataSettingsOrderDesc16"); } }
        internal static Bitmap DataSettingsOrderMisc16 { get { return GetBitmap("DataSettingsOrderMisc16"); } }
        internal static Bitmap DataSettingsSort16 { get { return GetBitmap("DataSettingsSort16"); } }
        internal static Bitmap DataSettingsTotals16 { get { return GetBitmap("DataSettingsTotals16"); } }
        /// <summary>
        /// The Document keys exist only as 32, so no 16 version of them can be read here.
        /// </summary>
        internal static Bitmap DocumentNew32 { get { return GetBitmap("DocumentNew32"); } }
        internal static Bitmap DocumentOpen32 { get { return GetBitmap("DocumentOpen32"); } }
        internal static Bitmap DocumentSave32 { get { return GetBitmap("DocumentSave32"); } }
        internal static Bitmap DocumentSaveAs32 { get { return GetBitmap("DocumentSaveAs32"); } }
        /// <summary>
        /// Every Font key is 16 only.
        /// </summary>
        internal static Bitmap FontBold16 { get { return GetBitmap("FontBold16"); } }
        internal static Bitmap FontClearFormat16 { get { return GetBitmap("FontClearFormat16"); } }
        internal static Bitmap FontFontSizeDecrease16 { get { return GetBitmap("FontFontSizeDecrease16"); } }
        internal static Bitmap FontFontSizeIncrease16 { get { return GetBitmap("FontFontSizeIncrease16"); } }
        internal static Bitmap FontItalic16 { get { return GetBitmap("FontItalic16"); } }
        internal static Bitmap FontTextColor16 { get { return GetBitmap("FontTextColor16"); } }
        internal static Bitmap FontUnderline16 { get { return GetBitmap("FontUnderline16"); } }
        internal static Bitmap Help16 { get { return GetBitmap("Help16"); } }
        /// <summary>
        /// The Insert keys are all 16; NewPage and Picture also have 32 entries.
        /// </summary>
        internal static Bitmap InsertAdvancedText16 { get { return GetBitmap("InsertAdvancedText16"); } }
        internal static Bitmap InsertBandContainer16 { get { return GetBitmap("InsertBandContainer16"); } }
        internal static Bitmap InsertBarCode16 { get { return GetBitmap("InsertBarCode16"); } }
        internal static Bitmap InsertChart16 { get { return GetBitmap("InsertChart16"); } }
        internal static Bitmap InsertContent16 { get { return GetBitmap("InsertContent16"); } }
        internal static Bitmap InsertCrossBand16 { get { return GetBitmap("InsertCrossBand16"); } }
        internal static Bitmap InsertDataBand16 { get { return GetBitmap("InsertDataBand16"); } }
        internal static Bitmap InsertDetail16 { get { return GetBitmap("InsertDetail16"); } }
        internal static Bitmap InsertFooter16 { get { return GetBitmap("InsertFooter16"); } }
        internal static Bitmap InsertGroupBand16 { get { return GetBitmap("InsertGroupBand16"); } }
        internal static Bitmap InsertGroupFooter16 { get { return GetBitmap("InsertGroupFooter16"); } }
        internal static Bitmap InsertGroupHeader16 { get { return GetBitmap("InsertGroupHeader16"); } }
        internal static Bitmap InsertHeader16 { get { return GetBitmap("InsertHeader16"); } }
        internal static Bitmap InsertNewPage16 { get { return GetBitmap("InsertNewPage16"); } }
        internal static Bitmap InsertNewPage32 { get { return GetBitmap("InsertNewPage32"); } }
        internal static Bitmap InsertPageFooter16 { get { return GetBitmap("InsertPageFooter16"); } }
        internal static Bitmap InsertPageHeader16 { get { return GetBitmap("InsertPageHeader16"); } }
        internal static Bitmap InsertPageOverlay16 { get { return GetBitmap("InsertPageOverlay16"); } }
        internal static Bitmap InsertPicture16 { get { return GetBitmap("InsertPicture16"); } }
        internal static Bitmap InsertPicture32 { get { return GetBitmap("InsertPicture32"); } }
        internal static Bitmap InsertPivotTable16 { get { return GetBitmap("InsertPivotTable16"); } }
        internal static Bitmap InsertRichText16 { get { return GetBitmap("InsertRichText16"); } }
        internal static Bitmap InsertShapes16 { get { return GetBitmap("InsertShapes16"); } }
        internal static Bitmap InsertSideBySide16 { get { return GetBitmap("InsertSideBySide16"); } }
        internal static Bitmap InsertSubReport16 { get { return GetBitmap("InsertSubReport16"); } }
        internal static Bitmap InsertTextBox16 { get { return GetBitmap("InsertTextBox16"); } }
        internal static Bitmap InsertWidget16 { get { return GetBitmap("InsertWidget16"); } }
        internal static Bitmap InsertWindowsControl16 { get { return GetBitmap("InsertWindowsControl16"); } }
        internal static Bitmap InsertZipCode16 { get { return GetBitmap("InsertZipCode16"); } }
        /// <summary>
        /// Align, MoveBack and MoveForward have both sizes, Size and SizeToGrid only 32, and the
        /// rest of the Layout keys only 16.
        /// </summary>
        internal static Bitmap LayoutAlign16 { get { return GetBitmap("LayoutAlign16"); } }
        internal static Bitmap LayoutAlign32 { get { return GetBitmap("LayoutAlign32"); } }
        internal static Bitmap LayoutBringToFront16 { get { return GetBitmap("LayoutBringToFront16"); } }
        internal static Bitmap LayoutMoveBack16 { get { return GetBitmap("LayoutMoveBack16"); } }
        internal static Bitmap LayoutMoveBack32 { get { return GetBitmap("LayoutMoveBack32"); } }
        internal static Bitmap LayoutMoveForward16 { get { return GetBitmap("LayoutMoveForward16"); } }
        internal static Bitmap LayoutMoveForward32 { get { return GetBitmap("LayoutMoveForward32"); } }
        internal static Bitmap LayoutSendToBack16 { get { return GetBitmap("LayoutSendToBack16"); } }
        internal static Bitmap LayoutSize32 { get { return GetBitmap("LayoutSize32"); } }
        internal static Bitmap LayoutSizeSameHeight16 { get { return GetBitmap("LayoutSizeSameHeight16"); } }
        internal static Bitmap LayoutSizeSameSize16 { get { return GetBitmap("LayoutSizeSameSize16"); } }
        internal static Bitmap LayoutSizeSameWidth16 { get { return GetBitmap("LayoutSizeSameWidth16"); } }
        internal static Bitmap LayoutSizeToGrid32 { get { return GetBitmap("LayoutSizeToGrid32"); } }
        /// <summary>
        /// LineWidth is the only key without a numeric suffix; it is read like every other bitmap.
        /// </summary>
        internal static Bitmap LineWidth { get { return GetBitmap("LineWidth"); } }
        internal static Bitmap MoreBorders16 { get { return GetBitmap("MoreBorders16"); } }
        internal static Bitmap MoreBorders32 { get { return GetBitmap("MoreBorders32"); } }
        internal static Bitmap MoreColors16 { get { return GetBitmap("MoreColors16"); } }
        internal static Bitmap NoColor16 { get { return GetBitmap("NoColor16"); } }
        /// <summary>
        /// The Page keys exist only as 32.
        /// </summary>
        internal static Bitmap PageMargins32 { get { return GetBitmap("PageMargins32"); } }
        internal static Bitmap PageOrientation32 { get { return GetBitmap("PageOrientation32"); } }
        internal static Bitmap PageOrientationLandscape32 { get { return GetBitmap("PageOrientationLandscape32"); } }
        internal static Bitmap PageOrientationPortrait32 { get { return GetBitmap("PageOrientationPortrait32"); } }
        internal static Bitmap PageSize32 { get { return GetBitmap("PageSize32"); } }
        internal static Bitmap Parameters16 { get { return GetBitmap("Parameters16"); } }
        internal static Bitmap Parameters32 { get { return GetBitmap("Parameters32"); } }
        /// <summary>
        /// The one Icon, read with the same manager and culture but cast to Icon, so GetBitmap
        /// cannot serve it. An entry stored as a bitmap would throw here.
        /// </summary>
        internal static Icon RSS_icon { get { return (Icon)ResourceManager.GetObject("RSS_icon", Culture); } }
        /// <summary>
        /// SelectLanguage has both sizes; the Selection and Show keys that follow are 16 only.
        /// </summary>
        internal static Bitmap SelectLanguage16 { get { return GetBitmap("SelectLanguage16"); } }
        internal static Bitmap SelectLanguage32 { get { return GetBitmap("SelectLanguage32"); } }
        internal static Bitmap SelectionSelect16 { get { return GetBitmap("SelectionSelect16"); } }
        internal static Bitmap SelectionSelectAll16 { get { return GetBitmap("SelectionSelectAll16"); } }
        internal static Bitmap ShowBounds16 { get { return GetBitmap("ShowBounds16"); } }
        internal static Bitmap ShowHideGroup16 { get { return GetBitmap("ShowHideGroup16"); } }
        internal static Bitmap ShowRuler16 { get { return GetBitmap("ShowRuler16"); } }
        internal static Bitmap ShowShowGrid16 { get { return GetBitmap("ShowShowGrid16"); } }
        internal static Bitmap ShowSnapToGrid16 { get { return GetBitmap("ShowSnapToGrid16"); } }
        /// <summary>
        /// SizeMode, StyleEditor and StyleGallery each come in 16 and 32.
        /// </summary>
        internal static Bitmap SizeMode16 { get { return GetBitmap("SizeMode16"); } }
        internal static Bitmap SizeMode32 { get { return GetBitmap("SizeMode32"); } }
        internal static Bitmap StyleEditor16 { get { return GetBitmap("StyleEditor16"); } }
        internal static Bitmap StyleEditor32 { get { return GetBitmap("StyleEditor32"); } }
        internal static Bitmap StyleGallery16 { get { return GetBitmap("StyleGallery16"); } }
        internal static Bitmap StyleGallery32 { get { return GetBitmap("StyleGallery32"); } }
        /// <summary>
        /// The Windows keys are 16 only and are looked up exactly as spelled.
        /// </summary>
        internal static Bitmap WindowsDatasSource16 { get { return GetBitmap("WindowsDatasSource16"); } }
        internal static Bitmap WindowsDocumentTree16 { get { return GetBitmap("WindowsDocumentTree16"); } }
        internal static Bitmap WindowsErrorList16 { get { return GetBitmap("WindowsErrorList16"); } }
        internal static Bitmap WindowsProperties16 { get { return GetBitmap("WindowsProperties16"); } }
        /// <summary>
        /// ActualSize and ZoomZoom are 32 only; the other Zoom keys are 16 only.
        /// </summary>
        internal static Bitmap ZoomActualSize32 { get { return GetBitmap("ZoomActualSize32"); } }
        internal static Bitmap ZoomFitToPageWidth16 { get { return GetBitmap("ZoomFitToPageWidth16"); } }
        internal static Bitmap ZoomFitToWholePage16 { get { return GetBitmap("ZoomFitToWholePage16"); } }
        internal static Bitmap ZoomPan16 { get { return GetBitmap("ZoomPan16"); } }
        internal static Bitmap ZoomRegionZoom16 { get { return GetBitmap("ZoomRegionZoom16"); } }
        internal static Bitmap ZoomZoom32 { get { return GetBitmap("ZoomZoom32"); } }
        internal static Bitmap ZoomZoomDynamic16 { get { return GetBitmap("ZoomZoomDynamic16"); } }
        internal static Bitmap ZoomZoomIn16 { get { return GetBitmap("ZoomZoomIn16"); } }
        internal static Bitmap ZoomZoomOut16 { get { return GetBitmap("ZoomZoomOut16"); } }
    }
}
