/*
 * Loads localization XML files into a Language and makes it the current one. It then checks that
 * framework texts, such as an export's description and file filter, come from that language, and
 * that defaults are used where a section or name is missing. The xUnit collection runs these tests
 * one after another with the other classes that change the current language.
 */
using System.IO;
using SysaVel.Framework.Export;
using SysaVel.Framework.Localization;
using Xunit;

namespace CALLAREL.Tests.SysaVel
{
    // Language.CurrentLanguage is process-wide.
    [Collection("SysaVelLanguage")]
    public class LocalizationTests
    {
        [Fact]
        public void LanguageGivesTheFileTextOrTheDefault()
        {
            // The general file names a language and holds two sections; the overriding file only
            // replaces FlashFormat.
            string general = Path.GetTempFileName(), overriding = Path.GetTempFileName();
            File.WriteAllText(general,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Localization Language=\"de\">\n"
                + "  <Section Name=\"SysaVel.Framework.Export\">\n"
                + "    <String Name=\"FlashFormat\">SWF - Flash-Film</String>\n"
                + "    <String Name=\"FlashFilesFilter\">Flash-Dateien (*.swf)|*.swf</String>\n"
                + "  </Section>\n"
                + "  <Section Name=\"Framework.Exceptions\">\n"
                + "    <String Name=\"ArgumentNull\">{0} fehlt.</String>\n"
                + "  </Section>\n</Localization>");
            File.WriteAllText(overriding, "<Localization><Section Name=\"SysaVel.Framework.Export\">"
                + "<String Name=\"FlashFormat\">Flash</String></Section></Localization>");
            try
            {
                var file = new LocalizationFile();
                file.Read(general);
                Assert.Equal("de", file.LanguageName);
                var language = new Language();
                language.AddLocalizationFile(file);
                Language.CurrentLanguage = language;

                // The export names its format in the current language; the all-files part falls
                // back to the default text, which the file lacks.
                var export = new FlashExport();
                Assert.Equal("SWF - Flash-Film", export.Description);
                // The filter joins the localized Flash part and the default all-files part with a
                // bar.
                Assert.Equal("Flash-Dateien (*.swf)|*.swf|All files (*.*)|*.*", export.Filter);
                Assert.Equal("Default", language.GetString("SysaVel.Framework.Export", "Missing", "Default"));
                Assert.Equal("Default", language.GetString("Missing.Section", "FlashFormat", "Default"));
                // Extra arguments are formatted into the found text: "{0} fehlt." with x gives "x
                // fehlt.".
                Assert.Equal("x fehlt.", language.GetString("Framework.Exceptions", "ArgumentNull", "{0} is missing.", "x"));

                // A file added later wins over the earlier ones.
                var second = new LocalizationFile();
                second.Read(overriding);
                language.AddLocalizationFile(second);
                // The same export instance now returns the newer text, so its description is
                // looked up on each access.
                Assert.Equal("Flash", export.Description);

                Assert.Throws<FileNotFoundException>(() => new LocalizationFile().Read(general + ".missing"));
            }
            finally
            {
                // An empty Language brings back the built-in texts, which the last assertion
                // checks after the files are gone.
                Language.CurrentLanguage = new Language();
                File.Delete(general);
                File.Delete(overriding);
            }
            Assert.Equal("SWF - Macromedia Flash 6.0", new FlashExport().Description);
        }
    }
}
