namespace SysaVel.Reporting.Components.Internal
{
	/// <summary>What an error met while rendering does.</summary>
	public enum ExceptionMode
	{
		/// <summary>The run stops and the error reaches the caller.</summary>
		Fail = 0,
		/// <summary>A dialog asks whether to go on, go on ignoring all, or stop.</summary>
		Warning = 1,
		/// <summary>The error is passed over.</summary>
		Ignore = 2
	}

	/// <summary>The answer of the exception dialog.</summary>
	public enum ExceptionQueryResult
	{
		Ignore = 0,
		IgnoreAll = 1,
		Abort = 2
	}
}
