/*
 * Keeps export parameters by name, written through AddParameter and read through the indexer.
 */
using System.Collections;
using System.Windows.Forms;

namespace SysaVel.Reporting.Export
{
	public class ExtraParameters
	{
		private Hashtable parameters = new Hashtable();

		public ExtraParameters()
		{
		}
		public void AddParameter(string parameterName, object value)
		{
			// Reusing a name overwrites its value.
			parameters[parameterName] = value;
		}

		public object this[string parameterName]
		{
			get
			{
				return parameters[parameterName];
			}
		}
	}
}
