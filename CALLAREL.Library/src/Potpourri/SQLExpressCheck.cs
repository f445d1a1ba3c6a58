using System;

using Microsoft.Win32;

namespace CALLAREL.Library.Potpourri
{
    public static class SQLExpressCheck
    {
        /// <summary>
        /// Returns true only if some "MSSQL." instance key has its Setup Edition set to exactly
        /// "Express Edition". This reads the registry view that matches the process's own bitness.
        /// </summary>
        public static bool IsSQLExpressInstalled()
        {
                    
            //Hole dir den Subkey, in dem alle instances von SS gelistet sind
            using (RegistryKey sqlServerKey = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Microsoft SQL Server\\", false))
            {
                if (sqlServerKey == null)
                {
                    return false;
                }
                string[] instances = sqlServerKey.GetSubKeyNames();
    
                //check arry length--if no SubKeys(indicating instances of SQLServer, return false
                if(instances.Length == 0)
                {
                    return false;
                }
                //loop through instances looking for MSSQL. keys. Then check the edition, if it is the Express Edition, return true
                //if no result, return false.
                foreach (string instance in instances)
                {
                    // This matches names such as "MSSQL.1". The comparison is culture-sensitive
                    // and case-sensitive.
                    if(instance.StartsWith("MSSQL."))
                    {
                        using(RegistryKey instanceKey = sqlServerKey.OpenSubKey(instance.ToString() + "\\Setup\\", false))
                        {
                            if(instanceKey != null && (string)instanceKey.GetValue("Edition") == "Express Edition")
                            {
                                return true;
                            }
                        }
                    }
                }
            
            }
            return false;
        }
    }

    
}
