/*
 * Provides one adapter for each of the tables Mandates, Users, UserRights and UserSettings of the
 * mandates database. Each constructor hands the base adapter the table name, its column list and a
 * second list of identifying columns: one column for Mandates and Users, three for UserRights and
 * UserSettings. Each query method appends a WHERE or ORDER BY clause to the base's SelectAll text
 * and passes FillWith the SQL, followed by alternating parameter names and values. The loaded rows
 * land in the caller's typed table.
 */
using System;
using System.Data;
using CALLAREL.Data.Mandate;

namespace CALLAREL.Data.Mandate.MandatesDataSetTableAdapters
{
    /// <summary>Reads and writes the table Mandates of the mandates database.</summary>
    public class MandatesTableAdapter : CALLARELTableAdapter<MandatesDataSet.MandatesDataTable>
    {
        public MandatesTableAdapter(string pConnectionString)
            : base(pConnectionString, "Mandates", new string[] { "MandateID", "Name", "AddressLine1", "AddressLine2", "Zip", "City",
                "Country", "Language", "Currency", "BUR", "UID", "ContractType", "HoursPerWeek", "LessonsPerWeek", "DBName",
                "ExternalDBName", "SynchronizeExternalDB", "LastProgramVersion", "Picture", "MutationDate", "UserID" },
                new string[] { "MandateID" })
        {
        }

        /// <summary>
        /// Builds a fresh table and loads it through Fill, so the result is sorted by MandateID.
        /// </summary>
        public override MandatesDataSet.MandatesDataTable GetData()
        {
            MandatesDataSet.MandatesDataTable table = new MandatesDataSet.MandatesDataTable();
            this.Fill(table);
            return table;
        }

        public int Fill(MandatesDataSet.MandatesDataTable pTable)
        {
            // Returns FillWith's result unchanged to the caller.
            return this.FillWith(pTable, this.SelectAll + " ORDER BY [MandateID]");
        }

        public int FillByMandateID(MandatesDataSet.MandatesDataTable pTable, string pMandateID)
        {
            return this.FillWith(pTable, this.SelectAll + " WHERE [MandateID] = @MandateID", "@MandateID", pMandateID);
        }

        public int FillByExternalDBName(MandatesDataSet.MandatesDataTable pTable, string pExternalDBName)
        {
            // Parameter names and values alternate after the SQL text; the same order is used for
            // two pairs in the methods below.
            return this.FillWith(pTable, this.SelectAll + " WHERE [ExternalDBName] = @ExternalDBName ORDER BY [MandateID]",
                "@ExternalDBName", pExternalDBName);
        }
    }

    /// <summary>Reads and writes the table Users of the mandates database.</summary>
    public class UsersTableAdapter : CALLARELTableAdapter<MandatesDataSet.UsersDataTable>
    {
        public UsersTableAdapter(string pConnectionString)
            : base(pConnectionString, "Users", new string[] { "UserID", "FirstName", "LastName", "Language", "Password", "B1UserID",
                "MutationDate", "MutationUserID" }, new string[] { "UserID" })
        {
        }

        public int Fill(MandatesDataSet.UsersDataTable pTable)
        {
            return this.FillWith(pTable, this.SelectAll + " ORDER BY [UserID]");
        }

        public int FillByB1UserID(MandatesDataSet.UsersDataTable pTable, int pB1UserID)
        {
            // The B1UserID value is passed as an int rather than a string.
            return this.FillWith(pTable, this.SelectAll + " WHERE [B1UserID] = @B1UserID ORDER BY [UserID]", "@B1UserID", pB1UserID);
        }

        /// <summary>
        /// Every user, with the columns ReadRight and WriteRight: his rights of the rule on the mandate, false where
        /// he has none.
        /// </summary>
        public int FillUserWithRightsByMandateID(MandatesDataSet.UsersDataTable pTable, string pMandateID, string pRightRule)
        {
            // Adding ReadRight and WriteRight only when they are absent lets the same table be
            // filled again, since adding an existing column name to a DataColumnCollection throws.
            foreach (string strRight in new string[] { "ReadRight", "WriteRight" })
            {
                if (!pTable.Columns.Contains(strRight))
                {
                    pTable.Columns.Add(strRight, typeof(bool));
                }
            }
            // The mandate and rule conditions sit in the ON clause rather than in WHERE, so every
            // user is kept even without a matching UserRights row. For such a user, COALESCE turns
            // the NULL rights into 0, which reads as false. If the conditions were moved to WHERE,
            // users without rights on the mandate would vanish from the list.
            return this.FillWith(pTable, "SELECT u.[UserID], u.[FirstName], u.[LastName], u.[Language], u.[Password], u.[B1UserID], "
                + "u.[MutationDate], u.[MutationUserID], COALESCE(r.[ReadRight], 0) AS [ReadRight], COALESCE(r.[WriteRight], 0) AS [WriteRight] "
                + "FROM [Users] u LEFT JOIN [UserRights] r ON r.[UserID] = u.[UserID] AND r.[MandateID] = @MandateID AND r.[RightRule] = @RightRule "
                + "ORDER BY u.[UserID]", "@MandateID", pMandateID, "@RightRule", pRightRule);
        }

        /// <summary>Deletes a user; his rights and settings go with him.</summary>
        public int DeleteUser(string pUserID)
        {
            return this.Execute("DELETE FROM [Users] WHERE [UserID] = @UserID", "@UserID", pUserID);
        }
    }

    /// <summary>Reads and writes the table UserRights of the mandates database.</summary>
    public class UserRightsTableAdapter : CALLARELTableAdapter<MandatesDataSet.UserRightsDataTable>
    {
        public UserRightsTableAdapter(string pConnectionString)
            : base(pConnectionString, "UserRights", new string[] { "UserID", "MandateID", "RightRule", "ReadRight", "WriteRight",
                "MutationDate", "MutationUserID" }, new string[] { "UserID", "MandateID", "RightRule" })
        {
        }

        public int Fill(MandatesDataSet.UserRightsDataTable pTable)
        {
            // There is no ORDER BY here, so the rows come in whatever order the server returns
            // them.
            return this.FillWith(pTable, this.SelectAll);
        }

        public int FillByMandateIDRightRule(MandatesDataSet.UserRightsDataTable pTable, string pMandateID, string pRightRule)
        {
            // The filter uses only two of the three identifying columns, so the result can hold
            // one row for each user.
            return this.FillWith(pTable, this.SelectAll + " WHERE [MandateID] = @MandateID AND [RightRule] = @RightRule",
                "@MandateID", pMandateID, "@RightRule", pRightRule);
        }
    }

    /// <summary>Reads and writes the table UserSettings of the mandates database.</summary>
    public class UserSettingsTableAdapter : CALLARELTableAdapter<MandatesDataSet.UserSettingsDataTable>
    {
        public UserSettingsTableAdapter(string pConnectionString)
            : base(pConnectionString, "UserSettings", new string[] { "UserID", "NameSpace", "Setting", "Value" },
                new string[] { "UserID", "NameSpace", "Setting" })
        {
        }

        public int Fill(MandatesDataSet.UserSettingsDataTable pTable)
        {
            return this.FillWith(pTable, this.SelectAll);
        }

        /// <summary>The setting of a user in a name space (the mandate ID for per-mandate settings).</summary>
        public int FillByUserNamespace(MandatesDataSet.UserSettingsDataTable pTable, string pUserID, string pNameSpace, string pSetting)
        {
            // Only the name space is trimmed, while the user ID and setting are compared as
            // passed. A null name space throws in Trim before any query runs.
            return this.FillWith(pTable, this.SelectAll + " WHERE [UserID] = @UserID AND [NameSpace] = @NameSpace AND [Setting] = @Setting",
                "@UserID", pUserID, "@NameSpace", pNameSpace.Trim(), "@Setting", pSetting);
        }
    }
}
