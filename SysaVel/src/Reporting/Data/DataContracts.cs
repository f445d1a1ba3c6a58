/*
 * Sources yield a DataNavigator; a manager finds sources by name and lists names and sources.
 */
namespace SysaVel.Reporting.Data
{
    public interface IDataSource
    {
        DataNavigator GetDataNavigator();
    }

    public interface IDataSourceManager
    {
        object GetDataSource(string name);
        string[] GetKnownDataSourceNames();
        object[] GetDataSources();
    }
}
