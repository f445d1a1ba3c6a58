/*
 * Reads and writes one user's rows in the UserSettings table, where each row is keyed by
 * namespace, object and setting. Every call opens its own connection with SqlServerConnection.Open
 * and disposes it before returning, so no connection is held between calls. GetPreferences returns
 * one namespace's rows sorted by object and then by setting. SetPreferences writes one REPLACE
 * statement for each preference passed in.
 */
using System;
using System.Collections.Generic;
using MySqlConnector;

namespace CALLAREL.Data
{
    /// <summary>The settings a user keeps in the salary database of the active mandate (table UserSettings).</summary>
    public class UserSettings
    {
        private readonly string strUserID;
        /// <summary>
        /// Only the user ID and this string are kept from the constructor; each method opens a
        /// fresh connection from this string.
        /// </summary>
        private readonly string strConnectionString;

        public UserSettings(string pUserID, string pConnectionString, string pPeriod, string pMandateID)
        {
            this.strUserID = pUserID;
            this.strConnectionString = pConnectionString;
        }

        /// <summary>The user's settings of a namespace.</summary>
        public List<UserPreference> GetPreferences(string pNameSpace)
        {
            List<UserPreference> preferences = new List<UserPreference>();
            using (MySqlConnection connection = SqlServerConnection.Open(this.strConnectionString))
            using (MySqlCommand command = new MySqlCommand("SELECT `Object`, `Setting`, `Value` FROM `UserSettings` "
                + "WHERE `UserID` = @user AND `NameSpace` = @nameSpace ORDER BY `Object`, `Setting`", connection))
            {
                command.Parameters.AddWithValue("@user", this.strUserID);
                command.Parameters.AddWithValue("@nameSpace", pNameSpace);
                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // A NULL Value column comes back as an empty string, so callers cannot
                        // tell a stored NULL from a stored empty value.
                        preferences.Add(new UserPreference(pNameSpace, reader.GetString(0), reader.GetString(1),
                            reader.IsDBNull(2) ? String.Empty : reader.GetString(2)));
                    }
                }
            }
            return preferences;
        }

        /// <summary>Stores settings of a namespace; a setting stored before takes the new value.</summary>
        public void SetPreferences(List<UserPreference> pPreferences, string pNameSpace)
        {
            using (MySqlConnection connection = SqlServerConnection.Open(this.strConnectionString))
            {
                // Each preference is sent as its own statement without a surrounding transaction.
                // If one statement fails, the preferences written before it stay stored and the
                // exception leaves the method.
                foreach (UserPreference preference in pPreferences)
                {
                    using (MySqlCommand command = new MySqlCommand("REPLACE INTO `UserSettings` (`UserID`, `NameSpace`, `Object`, `Setting`, `Value`) "
                        + "VALUES (@user, @nameSpace, @object, @setting, @value)", connection))
                    {
                        command.Parameters.AddWithValue("@user", this.strUserID);
                        command.Parameters.AddWithValue("@nameSpace", pNameSpace);
                        // A null Object or Setting is stored as an empty string, while a null
                        // Value is stored as SQL NULL. GetPreferences later reads that NULL back
                        // as an empty string.
                        command.Parameters.AddWithValue("@object", preference.Object ?? String.Empty);
                        command.Parameters.AddWithValue("@setting", preference.Setting ?? String.Empty);
                        command.Parameters.AddWithValue("@value", (object)preference.Value ?? DBNull.Value);
                        command.ExecuteNonQuery();
                    }
                }
            }
        }
    }
}
