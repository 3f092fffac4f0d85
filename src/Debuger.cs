namespace CMS_WS_Windows_Player
{
	using System.Diagnostics;

	/// <summary>
	/// Writes debug lines to the trace output.
	/// </summary>
	public class Debuger
	{
		/// <summary>
		/// Write the method and line number of a stack frame with a message.
		/// </summary>
		/// <param name="frame">Frame of the caller, made with file information.</param>
		/// <param name="sMessage">Message to write.</param>
		/// <param name="bError">True writes the line in the "Error" category.</param>
		public void Print(StackFrame frame, string sMessage, bool bError)
		{
			Trace.WriteLine(frame.GetMethod().DeclaringType.Name + "." + frame.GetMethod().Name
				+ "(" + frame.GetFileLineNumber() + "): " + sMessage, bError ? "Error" : null);
		}
	}
}
