// Stand-in for the outside MessageBoxManager, which no package registry serves: written from
// what Home calls (OK, Register, Unregister), it relabels the OK button of message boxes.
namespace Controls
{
	using System;
	using System.Runtime.InteropServices;
	using System.Text;

	/// <summary>
	/// While registered, the OK button of each message box that this thread shows reads OK.
	/// </summary>
	public static class MessageBoxManager
	{
		private delegate IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam);

		[StructLayout(LayoutKind.Sequential)]
		private struct CWPRETSTRUCT
		{
			public IntPtr lResult;
			public IntPtr lParam;
			public IntPtr wParam;
			public uint message;
			public IntPtr hwnd;
		}

		private const int WH_CALLWNDPROCRET = 12;
		private const uint WM_INITDIALOG = 0x0110;
		private const int IDOK = 1;

		[DllImport("user32.dll")]
		private static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod, int dwThreadId);

		[DllImport("user32.dll")]
		private static extern bool UnhookWindowsHookEx(IntPtr hHook);

		[DllImport("user32.dll")]
		private static extern IntPtr CallNextHookEx(IntPtr hHook, int nCode, IntPtr wParam, IntPtr lParam);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern int GetClassName(IntPtr hWnd, StringBuilder sbClassName, int nMaxCount);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern bool SetDlgItemText(IntPtr hDlg, int nIDDlgItem, string sText);

		[DllImport("kernel32.dll")]
		private static extern int GetCurrentThreadId();

		/// <summary>
		/// Text of the OK button.
		/// </summary>
		public static string OK = "OK";

		/// <summary>
		/// Kept in a field so that the delegate lives as long as the hook.
		/// </summary>
		private static readonly HookProc m_HookProc = OnCallWndProcRet;

		private static IntPtr m_hHook = IntPtr.Zero;

		/// <summary>
		/// Start relabelling the message boxes of this thread.
		/// </summary>
		public static void Register()
		{
			if (IntPtr.Zero == m_hHook)
			{
				m_hHook = SetWindowsHookEx(WH_CALLWNDPROCRET, m_HookProc, IntPtr.Zero, GetCurrentThreadId());
			}
		}

		/// <summary>
		/// Stop relabelling the message boxes.
		/// </summary>
		public static void Unregister()
		{
			if (IntPtr.Zero != m_hHook)
			{
				UnhookWindowsHookEx(m_hHook);
				m_hHook = IntPtr.Zero;
			}
		}

		private static IntPtr OnCallWndProcRet(int nCode, IntPtr wParam, IntPtr lParam)
		{
			if (0 <= nCode)
			{
				CWPRETSTRUCT msg = (CWPRETSTRUCT)Marshal.PtrToStructure(lParam, typeof(CWPRETSTRUCT));
				if (WM_INITDIALOG == msg.message)
				{
					StringBuilder sbClassName = new StringBuilder(8);
					GetClassName(msg.hwnd, sbClassName, sbClassName.Capacity);
					if ("#32770" == sbClassName.ToString())
					{
						SetDlgItemText(msg.hwnd, IDOK, OK);
					}
				}
			}
			return CallNextHookEx(m_hHook, nCode, wParam, lParam);
		}
	}
}
