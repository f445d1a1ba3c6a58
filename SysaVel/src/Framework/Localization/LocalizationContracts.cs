/*
 * Language lookup of section strings with a default and optional extra parameters, plus a Localize
 * hook for localizable objects.
 */
namespace SysaVel.Framework.Localization
{
    [ExcludeDocumentation]
    public interface ILanguage
    {
        string GetString(string sectionName, string stringName, string defaultValue);
        string GetString(string sectionName, string stringName, string defaultValue, params object[] prms);
    }

    public interface ILocalize
    {
        void Localize();
    }
}
