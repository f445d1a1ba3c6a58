namespace CALLAREL.SalaryLogic.Processing
{
	/// <summary>
	/// Describes a return value for the ProcessingLogic.CheckBeforeCreate result.
	/// You cannot return a simple bool, because an enumeration must be possible.
	/// </summary>
	public class CheckBeforeCreateResultType
	{
		private int iResult;
		private string strMessage;

		public CheckBeforeCreateResultType(int pResult, string pMessage)
		{
			iResult = pResult;
			strMessage = pMessage;
		}

		/// <summary>
		/// The returned ProcessingLogic.CreateButtonState value
		/// </summary>
		public int Result
		{
			get
			{
				return iResult;
			}
		}

		/// <summary>
		/// The returned message string
		/// </summary>
		public string Message
		{
			get
			{
				return strMessage;
			}
		}
	}
}
