namespace CMS_WS_Windows_Player
{
	using System;
	using Controls;
	using System.Windows;
	using System.Windows.Controls;
	using System.Runtime.InteropServices;
	using System.Diagnostics;
	using System.Threading;
	using System.Windows.Forms;
	using System.IO;
	using System.Linq;
	using System.Net;
	using System.Text;
	using System.Collections.Generic;
	using MessageBox = System.Windows.MessageBox;
	using Application = System.Windows.Application;
	using Button = System.Windows.Controls.Button;

	/// <summary>
	/// Interaction logic for Home.xaml
	/// </summary>
	public partial class Home : Page
	{
		/// <summary>
		/// Store the displayInfo.
		/// </summary>
		private Data.displayInfo[] disInfo = null;
		
		/// <summary>
		/// Array of handle of the fullscreen browser.
		/// </summary>
		private IntPtr[] m_hWndArray = null;

		private const int MOUSEEVENTF_MOVE = 0x0001;
		private const int MOUSEEVENTF_LEFTDOWN = 0x0002;
		private const int MOUSEEVENTF_LEFTUP = 0x0004;
		private const int MOUSEEVENTF_RIGHTDOWN = 0x0008;
		private const int MOUSEEVENTF_RIGHTUP = 0x0010;
		private const int MOUSEEVENTF_MIDDLEDOWN = 0x0020;
		private const int MOUSEEVENTF_MIDDLEUP = 0x0040;
		private const int MOUSEEVENTF_ABSOLUTE = 0x8000;
		private const int MOUSEEVENTF_WHEEL = 0x0800;

		// The SetWindowPos function changes the size, position, and Z order of a child,
		// pop-up, or top-level window. These windows are ordered according to their
		// appearance on the screen. The topmost window receives the highest rank and is
		// the first window in the Z order.
		[DllImport("user32.dll", EntryPoint = "SetWindowPos", SetLastError = true)]
		private static extern bool SetWindowPos(
		IntPtr hWnd, // Handle of window
		IntPtr hWndInsertAfter, // Placement-order handle
		int X, // Horizontal position
		int Y, // Vertical position
		int cx, // Width
		int cy, // Height
		uint uFlags); // Window-positioning flags

		private const uint SWP_NOSIZE = 0x0001;
		private const uint SWP_NOZORDER = 0x0004;

		//https://stackoverflow.com/questions/305101/interop-for-sendmessage-in-c-sharp
		[DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
		private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

		[DllImport ("user32.dll")]
		private static extern IntPtr GetForegroundWindow();

		[DllImport("USER32.DLL")]
		public static extern bool SetForegroundWindow(IntPtr hWnd);

		[DllImport("user32.dll")]
		private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);

		[DllImport("user32.dll", SetLastError=true)]
		internal static extern bool MoveWindow(IntPtr hWnd, int X, int Y, int nWidth, int nHeight, bool bRepaint);

		[DllImport("user32", EntryPoint = "mouse_event")]
		private static extern int mouse_event(int dwFlags, int dx, int dy, int dwData, int dwExtraInfo);

		// The SetCursorPos function moves the cursor to the specified screen coordinates. If the new coordinates are not within 
		// the screen rectangle set by the most recent ClipCursor function call, the system automatically adjusts the coordinates 
		// so that the cursor stays within the rectangle.
		[DllImport("user32")]
		public static extern bool SetCursorPos(int X, int Y);

		/// <summary>
		/// Home. contructor.
		/// </summary>
		/// <param name="data">Data object.</param>
		public Home(Data data)
		{
			this.Data = data;
			testRet = -1;
			this.InitializeComponent();

			// The button is disabled when no mode is stored and either the browser list or the
			// Lite URL list is empty, or when no mode is stored and any server field is empty, or
			// when every display's playback setting is disabled. Once Mode is non-empty, only the
			// last test applies.
			if (((0 >= this.Data.Mode.Length) && ((0 >= this.Data.Browser.Length) || (0 >= this.Data.LiteURL.Length)))
				|| ((0 >= this.Data.Mode.Length) && ((0 >= this.Data.Browser.Length) || (0 >= this.Data.IPAdress.Length) || (0 >= this.Data.Username.Length) || (0 >= this.Data.Password.Length) || (0 >= this.Data.Group.Length) || (0 >= this.Data.Hostname.Length)))
				|| this.Data.checkIfAllDisable(this.Data.PlaybackSetting))
			{
				bnPlayback.Style = (Style)FindResource("tempBnDisable");
			}
			
			this.Data.Debuger.Print(new StackFrame(true), "", false);

			// Playback starts automatically once per startup request; the flag is cleared so that
			// navigating back to this page does not relaunch the browsers.
			if (this.Data.StartUpForPlay)
			{
				tryToPlayback();
				this.Data.StartUpForPlay = false;
			}
		}
		
		/// <summary>
		/// go to Pin page.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnBnSettingClick(object sender, RoutedEventArgs e)
		{
			this.Data.Frame.Navigate(new Pin(this.Data, false));
		}

		
		private void tryToPlayback()
		{
			// Order matters: screens are re-read first, loadInfo sizes disInfo and m_hWndArray to
			// that screen count, and closeAllBrowser then indexes both by the same count.
			using (new WaitCursor())
			{
				// re-get screen size avoid size changed after entering full screen
				sc = Screen.AllScreens;

				// load setting info.
				loadInfo();
						
				// close all playback browser
				closeAllBrowser();

				for (int count = 0; count < sc.Length; count++)
				{
					// The match is exact and case-sensitive; a display with no entry in the
					// setting list has a null setting and is skipped.
					if (disInfo[count].PlaybackSetting == "Enable")
					{
						String sServerUrl = "";
						String sIpPort = "";
						// Mode must parse as an integer for every enabled display. Only 0, 1 and 2
						// build a URL; any other value leaves both URLs empty.
						int uiType = int.Parse(disInfo[count].Mode);
						
						String sEdgePlayerPath = "";
						String sBrowser = "";
						
						switch (uiType)
						{
							case 0:
							#region
								try
								{
									String[] s;
									s = disInfo[count].IPAdress.Split(new char[] { ':' });
									Int32 port = 1 < s.Length && !String.IsNullOrEmpty(s[1]) && 0 < int.Parse(s[1]) ?
										int.Parse(s[1]) :
										(int.Parse(disInfo[count].Protocol) == 0) ? 80 : 443;
									sIpPort = s[0] + ":" + port.ToString();
									this.Data.Debuger.Print(new StackFrame(true), sIpPort, false);
								}
								catch (Exception e)
								{
									MessageBox.Show(Application.Current.MainWindow, (string)FindResource("ErrorUnableConnect"), (string)FindResource("AppName")
										, MessageBoxButton.OK, MessageBoxImage.Asterisk);

									this.Data.Debuger.Print(new StackFrame(true), e.Message, false);
									continue;
								}

								// Group, user, password and host are URL-encoded because they
								// travel as query parameters.
								sEdgePlayerPath = ((int.Parse(disInfo[count].Protocol) == 0) ? "http" : "https")
									+ "://" + sIpPort + "/edgePlayer/display?group=" + WebUtility.UrlEncode(disInfo[count].Group)
									+ "&user=" + WebUtility.UrlEncode(disInfo[count].Username) + "&pass=" + WebUtility.UrlEncode(disInfo[count].Password) + "&host=" + WebUtility.UrlEncode(disInfo[count].Hostname);
								// The trailing "/" is required because the script below appends
								// "favicon.ico?x=" directly to this value.
								sServerUrl += ((int.Parse(disInfo[count].Protocol) == 0) ? "http://" : "https://") + sIpPort + "/";
								break;
							#endregion
							case 1:
							#region
								int i1 = disInfo[count].LiteURL.IndexOf("://");
								int i2 = -1;
								if (-1 != i1)
								{
									//use last char to avoid instr ://
									i2 = disInfo[count].LiteURL.Substring(i1 + 3).IndexOf('/');
									if (-1 != i2)
									{
										try
										{
											String[] s;
											s = disInfo[count].LiteURL.Substring(i1 + 3, i2).Split(new char[] { ':' });
											Int32 port = 1 < s.Length && !String.IsNullOrEmpty(s[1]) && 0 < int.Parse(s[1]) ?
												int.Parse(s[1]) :
												(int.Parse(disInfo[count].Protocol) == 0) ? 80 : 443;
											sIpPort = s[0] + ":" + port.ToString();
											this.Data.Debuger.Print(new StackFrame(true), sIpPort, false);
										}
										catch (Exception e)
										{
											MessageBox.Show(Application.Current.MainWindow, (string)FindResource("ErrorUnableConnect"), (string)FindResource("AppName")
										, MessageBoxButton.OK, MessageBoxImage.Asterisk);

											this.Data.Debuger.Print(new StackFrame(true), e.Message, false);
											continue;
										}
									}
								}
								if (-1 == i2)
								{
									MessageBox.Show(Application.Current.MainWindow, (string)FindResource("ErrorUnableConnect"), (string)FindResource("AppName")
										, MessageBoxButton.OK, MessageBoxImage.Asterisk);
									continue;
								}
								sEdgePlayerPath = disInfo[count].LiteURL;
								sServerUrl += sEdgePlayerPath.Split(new String[] { "playback" }, System.StringSplitOptions.RemoveEmptyEntries)[0];
								break;
							#endregion
							case 2:
							#region
								// The meeting address is used as written; no default port is
								// added.
								sIpPort = disInfo[count].MeetingIPAdress;
								sEdgePlayerPath =  ((int.Parse(disInfo[count].MeetingProtocol) == 0) ? "http://" : "https://") + sIpPort + "/meeting/display/" + disInfo[count].MeetingRoomId;
								sServerUrl += ((int.Parse(disInfo[count].MeetingProtocol) == 0) ? "http://" : "https://") + sIpPort + "/";

							break;
							#endregion
						}


						sBrowser = disInfo[count].Browser;
						this.Data.Debuger.Print(new StackFrame(true), "sBrowser=" + sBrowser, false);

						// begin to playback used specific browser.
						Process browserProcess = null;
						try
						{
							// new specific browser.
							browserProcess = new Process();

							// target.js file path.
							String sDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"MIDAZO\CMS-WS-Player\LocalPlayer\default\");

							// make fullscreen dirctory.
							String sFullScreenFile = "player" + (count + 1);
							
							// orginal sServerUrl string -> sEdgePlayerPath string.
							// reconfigure target.js for full screen.
							StringBuilder sbTargetJs = new StringBuilder("var target=\"");
							// The generated file reads: var target="<player URL>"; var
							// netTest="<server URL>favicon.ico?x=";
							sbTargetJs.Append(sEdgePlayerPath);
							sbTargetJs.Append("\";\nvar netTest=\"");
							sbTargetJs.Append(sServerUrl);
							sbTargetJs.Append("favicon.ico?x=\";");

							// make the display's folder and put the shipped page beside it.
							Directory.CreateDirectory(sDir + sFullScreenFile);
							// The page is shared by all displays and overwritten on every run.
							// Each display gets its own folder "player1", "player2" and so on,
							// holding its targetList.js.
							File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"LocalPlayer\mainPage.html"), sDir + "mainPage.html", true);

							File.WriteAllText(sDir + sFullScreenFile + "\\targetList.js", sbTargetJs.ToString());

							// target url setting.
							String sLocalPlayerTar = "file:///" + sDir + "mainPage.html?display=" + (count + 1);
							// The query number is count + 1, matching the folder name above.
							// Backslashes become forward slashes to form a file URL.
							sLocalPlayerTar = sLocalPlayerTar.Replace("\\", "/");

							// Get all specific browser process
							List<IntPtr> listOldHwnd = new List<IntPtr>();
							List<IntPtr> listCurrentHwnd = new List<IntPtr>();
							// Make the current browser hwnd store in listOldHwnd which are not the fullscreen hwnd.
							foreach (Process procListItem in Process.GetProcessesByName(sBrowser.Replace(".exe", "")))
							{
								if (procListItem.MainWindowHandle != IntPtr.Zero)
								{
									listOldHwnd.Add(procListItem.MainWindowHandle);
								}
								procListItem.Dispose();
							}
							this.Data.Debuger.Print(new StackFrame(true), "oldHwnd=" + listOldHwnd.Count.ToString(), false);

							// browser set.
							browserProcess.StartInfo = new ProcessStartInfo(sBrowser
								// Starts chrome.exe with auto-play for media service such as QR code.
								, "--autoplay-policy=no-user-gesture-required "
								// Starts chrome.exe without the default browser check.
								+ "--no-default-browser-check "
								// Starts chrome.exe with a new window.
								+ "--new-window "
								// Starts chrome.exe and ignore certificate errors
								+ "--ignore-certificate-errors "
								// Starts chrome.exe with indications. Otherwise, a window of "chrome is being controlled by another software" will display for uninstalling plug-in.
								+ "--test-type "
								// Starts chrome.exe and disable crashed bubble icon. Fix bug: 23583
								+ "--disable-session-crashed-bubble "
								// Link to the fullscreen page.
								+ "\"" + sLocalPlayerTar + "\""
								);

							// exe starts a new process.
							browserProcess.Start();
							// Refresh drops cached process information so MainWindowHandle is read
							// again.
							browserProcess.Refresh();
							this.Data.Debuger.Print(new StackFrame(true), "browserProcess.MainWindowHandle=" + browserProcess.MainWindowHandle, false);

							// get the fullscreen browser handle, waiting at most 30 seconds.
							for (int iWait = 0; ; iWait++)
							{
								if (300 == iWait)
								{
									throw new TimeoutException("No new browser window appeared.");
								}
								Thread.Sleep(100);
								foreach (Process procListItem in Process.GetProcessesByName(sBrowser.Replace(".exe", "")))
								{
									if (procListItem.MainWindowHandle != IntPtr.Zero)
									{
										listCurrentHwnd.Add(procListItem.MainWindowHandle);
									}
									procListItem.Dispose();
								}
								// listCurrentHwnd is never cleared between polls, so it collects
								// repeats; Except removes them. Only the first new handle is
								// taken.
								List<IntPtr> ret = listCurrentHwnd.Except(listOldHwnd).ToList();
								this.Data.Debuger.Print(new StackFrame(true), "newNotold=" + ret.Count.ToString(), false);

								if (0 < ret.Count)
								{
									m_hWndArray[count] = ret[0];
									this.Data.Debuger.Print(new StackFrame(true), "m_hWndArray[count]=" + m_hWndArray[count].ToString(), false);
									break;
								}
							}
						}
						catch (Exception e)
						{
							this.Data.Debuger.Print(new StackFrame(true), e.GetType().FullName, false);
							this.Data.Debuger.Print(new StackFrame(true), e.Message, false);
							MessageBox.Show(Application.Current.MainWindow, (string)FindResource("ErrorBrowserStart"), (string)FindResource("AppName")
								, MessageBoxButton.OK, MessageBoxImage.Asterisk);
							// Any skipped display keeps IntPtr.Zero in m_hWndArray.
							continue;
						}

						// move the browser to the specific position.
						MoveWindow(m_hWndArray[count], sc[count].WorkingArea.X, sc[count].WorkingArea.Y, 
							sc[count].WorkingArea.Width, 
							sc[count].WorkingArea.Height, false);

						this.Data.Debuger.Print(new StackFrame(true), disInfo[count].Hostname + "/" + sc[count].WorkingArea.X + "," + sc[count].WorkingArea.Y, false);
					}
				}

				// This gives the browsers time to finish loading before full screen is requested.
				Thread.Sleep(1000);
				setDisplayFullScreen();
			}
		}

		/// <summary>
		/// Start playback on all enabled displays.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnBnPlaybackClick(object sender, RoutedEventArgs e)
		{
			// If tryToPlayback throws, the button stays disabled.
			Button bnClicked = (Button)sender;
			bnClicked.IsEnabled = false;
			tryToPlayback();
			bnClicked.IsEnabled = true;
		}
		
		/// <summary>
		/// Close all browsers.
		/// </summary>
		private void closeAllBrowser()
		{
			// post close message to all playback brower.
			int i = 0;
			// These are the handles stored by the previous setDisplayFullScreen; IntPtr.Zero marks
			// a display that had no playback window.
			if (this.Data.dpHwndArray != null)
			{
				for (i = 0; i < this.Data.dpHwndArray.Length; i++)
				{
					if (IntPtr.Zero != this.Data.dpHwndArray[i])
					{
						// SendMessage waits until the target window has processed the message.
						SendMessage(this.Data.dpHwndArray[i], 0x0010, IntPtr.Zero, IntPtr.Zero);
					}
				}
			}

			// sleep 0.5 sec to make all process exited.
			Thread.Sleep(500);

			// check if any browser window not closed.
			for (i = 0; i < sc.Length; i++)
			{
				if (disInfo[i].PlaybackSetting == "Enable")
				{
					// The name is cut at the first '.', unlike the ".exe" removal used when
					// launching.
					foreach (Process procListItem in Process.GetProcessesByName (disInfo[i].Browser.Split(new char[]{'.'})[0]))
					{
						if (procListItem.MainWindowHandle != IntPtr.Zero)
						{
							// OK -> "Close all browsers"
							MessageBoxManager.Unregister();
							MessageBoxManager.OK = (String)FindResource ("UserDefineClose");
							MessageBoxManager.Register();
							
							// if any browser is not closed, prompt close it.
							MessageBox.Show(Application.Current.MainWindow, (string)FindResource("WarningBrowserExist"), (string)FindResource("AppName")
										, MessageBoxButton.OK, MessageBoxImage.Asterisk);
							MessageBoxManager.Unregister();
							// Setting i past the end also ends the outer loop, so the warning
							// appears at most once.
							i = sc.Length;
							break;
						}
						procListItem.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// get full screen for browser and hide taskbar.
		/// </summary>
		private void setDisplayFullScreen()
		{
			// A changed screen count discards the old handles; closeAllBrowser has already used
			// them by this point.
			if ((null == this.Data.dpHwndArray) || (this.Data.dpHwndArray.Length != sc.Length))
			{
				this.Data.dpHwndArray = new IntPtr[sc.Length];
			}

			// set full screen for browser.
			for (int i = 0; i < sc.Length; i++)
			{
				if (disInfo[i].PlaybackSetting == "Enable")
				{
					this.Data.Debuger.Print(new StackFrame(true), "hWnd=" + m_hWndArray[i], false);
					
					SetForegroundWindow(m_hWndArray[i]);
					Thread.Sleep(600);

					// modify the problem that occurs when the Widows version is 8.1 or 10
					SendMessage(m_hWndArray[i], 0x100, (IntPtr)0x7A, (IntPtr)0);
					Thread.Sleep(200);
					SendMessage(m_hWndArray[i], 0x101, (IntPtr)0x7A, (IntPtr)0);

					// 2018/1/3 Modify bug: 22498
					Thread.Sleep(500);

					// flush the window handle
					this.Data.dpHwndArray[i] = m_hWndArray[i];
				}
				else
				{
					this.Data.dpHwndArray[i] = IntPtr.Zero;
				}
			}
		}

		/// <summary>
		/// Load setting information from absolute value then convert to local Data object.
		/// </summary>
		private void loadInfo()
		{
			// Each setting is a list with one entry per screen, in screen order, separated by ';'
			// (meeting room selection and id use '\n'). Extra entries are ignored, and screens
			// without an entry keep the field's default value. For example,
			// "chrome.exe;msedge.exe" with three screens leaves screen 3's browser unset.
			int count = 0;
			String[] arrData;
			
			int iScLen = sc.Length;
			
			// create displayInfo array.
			disInfo = new Data.displayInfo[iScLen];

			// create HWND array.
			m_hWndArray = new IntPtr[iScLen];

			// Split the different browser in array via ';'
			arrData = this.Data.Browser.Split(new Char[] {';'});
			
			// put the different display info into array
			if (this.Data.Browser.Length > 0)
			{
				for (count = 0; (count < iScLen) && (count < arrData.Length); count++)
				{
					disInfo[count].Browser = arrData[count];

				}
			}
			
			// Split the different IP address in array via ';'
			arrData = this.Data.IPAdress.Split(new Char[] {';'});
			
			// put the different display info into array
			if (this.Data.IPAdress.Length > 0)
			{
				for (count = 0; (count < iScLen) && (count < arrData.Length); count++)
				{
					disInfo[count].IPAdress = arrData[count];
				}
			}
			
			// Split the different username in array via ';'
			arrData = this.Data.Username.Split(new Char[] {';'});
			
			// put the different display info into array
			if (this.Data.Username.Length > 0)
			{
				for (count = 0; (count < iScLen) && (count < arrData.Length); count++)
				{
					disInfo[count].Username = arrData[count];
				}
			}
			
			// Split the different password in array via ';'
			arrData = this.Data.Password.Split(new Char[] {';'});
			
			// put the different display info into array
			if (this.Data.Password != "")
			{
				for (count = 0; (count < iScLen) && (count < arrData.Length); count++)
				{
					disInfo[count].Password = arrData[count];
				}
			}
			
			// Split the different group in array via ';'
			arrData = this.Data.Group.Split(new Char[] {';'});
			
			// put the different display info into array
			if (this.Data.Group.Length > 0)
			{
				for (count = 0; (count < iScLen) && (count < arrData.Length); count++)
				{
					disInfo[count].Group = arrData[count];
				}
			}
			
			// Split the different hostname in array via ';'
			arrData = this.Data.Hostname.Split(new Char[] {';'});
			
			// put the different display info into array
			if (this.Data.Hostname.Length > 0)
			{
				for (count = 0; (count < iScLen) && (count < arrData.Length); count++)
				{
					disInfo[count].Hostname = arrData[count];

				}
			}
			
			// Split the different Lite URL in array via ';'
			arrData = this.Data.LiteURL.Split(new Char[] {';'});
			
			// put the different display info into array
			if (this.Data.LiteURL.Length > 0)
			{
				for (count = 0; (count < iScLen) && (count < arrData.Length); count++)
				{
					disInfo[count].LiteURL = arrData[count];
				}
			}

			// Split the different Playback Setting in array via ';'
			arrData = this.Data.PlaybackSetting.Split(new Char[] { ';' });

			// put the different display info into array
			if (this.Data.PlaybackSetting.Length > 0)
			{
				for (count = 0; (count < iScLen) && (count < arrData.Length); count++)
				{
					disInfo[count].PlaybackSetting = arrData[count];
				}
			}

			// Split the different Mode in array via ';'
			arrData = this.Data.Mode.Split(new Char[] { ';' });

			// put the different display info into array
			if (this.Data.Mode.Length > 0)
			{
				for (count = 0; (count < iScLen) && (count < arrData.Length); count++)
				{
					disInfo[count].Mode = arrData[count];
				}
			}

			// Split the different Protocol in array via ';'
			arrData = this.Data.Protocol.Split(new Char[] { ';' });

			// put the different display info into array
			if (this.Data.Protocol.Length > 0)
			{
				for (count = 0; (count < iScLen) && (count < arrData.Length); count++)
				{
					disInfo[count].Protocol = arrData[count];
				}
			}

			// initialize hWnd array.
			for (count = 0; count < iScLen; count++)
			{
				m_hWndArray[count] = IntPtr.Zero;
			}

			// for meeting

			// Split the different meeting IP address in array via ';'
			arrData = this.Data.MeetingIPAdress.Split(new Char[] { ';' });

			// put the different display info into array
			if (this.Data.MeetingIPAdress.Length > 0)
			{
				for (count = 0; (count < iScLen) && (count < arrData.Length); count++)
				{
					disInfo[count].MeetingIPAdress = arrData[count];
				}
			}


			// Split the different meeting protocol in array via ';'
			arrData = this.Data.MeetingProtocol.Split(new Char[] { ';' });

			// put the different display info into array
			if (this.Data.MeetingProtocol.Length > 0)
			{
				for (count = 0; (count < iScLen) && (count < arrData.Length); count++)
				{
					disInfo[count].MeetingProtocol = arrData[count];
				}
			}

			// Split the different username in array via ';'
			arrData = this.Data.MeetingUsername.Split(new Char[] { ';' });

			// put the different display info into array
			if (this.Data.MeetingUsername.Length > 0)
			{
				for (count = 0; (count < iScLen) && (count < arrData.Length); count++)
				{
					disInfo[count].MeetingUsername = arrData[count];
				}
			}

			// Split the different password in array via ';'
			arrData = this.Data.MeetingPassword.Split(new Char[] { ';' });

			// put the different display info into array
			if (this.Data.MeetingPassword != "")
			{
				for (count = 0; (count < iScLen) && (count < arrData.Length); count++)
				{
					disInfo[count].MeetingPassword = arrData[count];
				}
			}

			// Split the different meeting room selection in array via '\n'
			arrData = this.Data.MeetingRoomSelect.Split(new Char[] { '\n' });

			// put the different display info into array
			if (this.Data.MeetingRoomSelect != "")
			{
				for (count = 0; (count < iScLen) && (count < arrData.Length); count++)
				{
					disInfo[count].MeetingRoomSelect = arrData[count];
				}
			}

			// Split the different meeting room id in array via '\n'
			arrData = this.Data.MeetingRoomId.Split(new Char[] { '\n' });

			// put the different display info into array
			if (this.Data.MeetingRoomId != "")
			{
				for (count = 0; (count < iScLen) && (count < arrData.Length); count++)
				{
					disInfo[count].MeetingRoomId = arrData[count];
				}
			}
		}

		/// <summary>
		/// test code.
		/// </summary>
		public int testRet
		{
			set;
			get;
		}


		public Data Data
		{
			get;
			set;
		}

		/// <summary>
		/// This value is only the construction-time list; tryToPlayback re-reads the screens before
		/// every run.
		/// </summary>
		private Screen[] sc = System.Windows.Forms.Screen.AllScreens;
	}
}
