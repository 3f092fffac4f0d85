namespace Controls
{
	using System;
	using System.Windows.Input;

	/// <summary>
	/// Shows the wait cursor until disposed, then puts back the cursor that was there.
	/// </summary>
	public class WaitCursor : IDisposable
	{
		private readonly Cursor m_PreviousCursor;

		public WaitCursor()
		{
			m_PreviousCursor = Mouse.OverrideCursor;
			Mouse.OverrideCursor = Cursors.Wait;
		}

		public void Dispose()
		{
			Mouse.OverrideCursor = m_PreviousCursor;
		}
	}
}
