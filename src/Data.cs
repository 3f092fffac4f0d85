namespace CMS_WS_Windows_Player
{
	using System;
	using System.IO;
	using System.IO.IsolatedStorage;
	using System.Linq;
	using System.Windows.Controls;
	using System.Xml.Serialization;

	/// <summary>
	/// The settings and the state that the pages share. Each saved setting holds one entry a
	/// display, separated by ';' (the meeting room settings one a line).
	/// </summary>
	public class Data
	{
		/// <summary>
		/// The settings of one display, as Home.loadInfo splits them.
		/// </summary>
		public struct displayInfo
		{
			public string Browser;
			public string IPAdress;
			public string Username;
			public string Password;
			public string Group;
			public string Hostname;
			public string LiteURL;
			public string PlaybackSetting;
			public string Mode;
			public string Protocol;
			public string MeetingIPAdress;
			public string MeetingProtocol;
			public string MeetingUsername;
			public string MeetingPassword;
			public string MeetingRoomSelect;
			public string MeetingRoomId;
		}

		/// <summary>
		/// File in the user's isolated storage that holds the saved settings.
		/// </summary>
		private const string sFileName = "Data.xml";

		public string PIN { get; set; } = "";
		public string Browser { get; set; } = "";
		public string Mode { get; set; } = "";
		public string Protocol { get; set; } = "";
		public string IPAdress { get; set; } = "";
		public string Username { get; set; } = "";
		public string Password { get; set; } = "";
		public string Group { get; set; } = "";
		public string Hostname { get; set; } = "";
		public string LiteURL { get; set; } = "";
		public string PlaybackSetting { get; set; } = "";
		public string MeetingIPAdress { get; set; } = "";
		public string MeetingProtocol { get; set; } = "";
		public string MeetingUsername { get; set; } = "";
		public string MeetingPassword { get; set; } = "";
		public string MeetingRoomSelect { get; set; } = "";
		public string MeetingRoomId { get; set; } = "";

		/// <summary>
		/// Frame of the main window that the pages navigate.
		/// </summary>
		[XmlIgnore]
		public Frame Frame { get; set; }

		[XmlIgnore]
		public Debuger Debuger { get; set; } = new Debuger();

		/// <summary>
		/// True at launch, so that Home plays back once.
		/// </summary>
		[XmlIgnore]
		public bool StartUpForPlay { get; set; }

		/// <summary>
		/// Window handles of the playing browsers, one a display.
		/// </summary>
		[XmlIgnore]
		public IntPtr[] dpHwndArray;

		/// <summary>
		/// Check if no display has playback enabled.
		/// </summary>
		/// <param name="sPlaybackSetting">Playback setting of each display, separated by ';'.</param>
		/// <returns>True when no entry is "Enable".</returns>
		public bool checkIfAllDisable(string sPlaybackSetting)
		{
			return !sPlaybackSetting.Split(new char[] { ';' }).Contains("Enable");
		}

		/// <summary>
		/// Write the saved settings to the user's isolated storage.
		/// </summary>
		public void Save()
		{
			using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForAssembly())
			using (Stream stream = new IsolatedStorageFileStream(sFileName, FileMode.Create, store))
			{
				new XmlSerializer(typeof(Data)).Serialize(stream, this);
			}
		}

		/// <summary>
		/// Read the saved settings back; the defaults when nothing was saved yet.
		/// </summary>
		public static Data Load()
		{
			using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForAssembly())
			{
				if (!store.FileExists(sFileName))
				{
					return new Data();
				}
				using (Stream stream = new IsolatedStorageFileStream(sFileName, FileMode.Open, store))
				{
					return (Data)new XmlSerializer(typeof(Data)).Deserialize(stream);
				}
			}
		}
	}
}
