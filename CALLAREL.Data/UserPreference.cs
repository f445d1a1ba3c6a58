namespace CALLAREL.Data
{
    /// <summary>A setting a user keeps: in a namespace (a screen), the value of a setting (a property) of an object (a control).</summary>
    public class UserPreference
    {
        private readonly string strNameSpace;
        private readonly string strObject;
        private readonly string strSetting;
        private readonly string strValue;

        public UserPreference(string pNameSpace, string pObject, string pSetting, string pValue)
        {
            this.strNameSpace = pNameSpace;
            this.strObject = pObject;
            this.strSetting = pSetting;
            this.strValue = pValue;
        }

        public string NameSpace
        {
            get { return this.strNameSpace; }
        }

        public string Object
        {
            get { return this.strObject; }
        }

        public string Setting
        {
            get { return this.strSetting; }
        }

        public string Value
        {
            get { return this.strValue; }
        }
    }
}
