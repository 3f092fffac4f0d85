using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;

namespace CMS_WS_Windows_Player
{
    /// <summary>
    /// Interaction logic for Setting.xaml: edits and saves the playback settings.
    /// </summary>
    public partial class Setting : Page
    {
        public Data Data { get; set; }

        /// <summary>
        /// The Chromium-based browsers whose switches Home passes.
        /// </summary>
        private static readonly string[] m_BrowserExefiles = { "chrome.exe", "msedge.exe" };

        public Setting(Data data)
        {
            this.Data = data;
            InitializeComponent();

            this.DataContext = this.Data;
            comboBrowser.ItemsSource = findBrowsers();
        }

        /// <summary>
        /// Find the browsers that Windows registers under App Paths.
        /// </summary>
        private static List<BrowserApplication> findBrowsers()
        {
            List<BrowserApplication> browsers = new List<BrowserApplication>();
            foreach (string sExefile in m_BrowserExefiles)
            {
                foreach (RegistryKey root in new RegistryKey[] { Registry.CurrentUser, Registry.LocalMachine })
                {
                    using (RegistryKey key = root.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\" + sExefile))
                    {
                        string sExecutable = key?.GetValue("") as string;
                        if (File.Exists(sExecutable))
                        {
                            browsers.Add(new BrowserApplication
                            {
                                Name = Path.GetFileNameWithoutExtension(sExefile),
                                Executable = sExecutable,
                                Exefile = sExefile,
                                DisplayName = FileVersionInfo.GetVersionInfo(sExecutable).FileDescription
                            });
                            break;
                        }
                    }
                }
            }
            return browsers;
        }

        private void OnComboBrowserSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The bare file name is what Home starts and looks processes up by.
            textBrowser.Text = ((BrowserApplication)comboBrowser.SelectedItem).Exefile;
        }

        private void OnBnSaveClick(object sender, RoutedEventArgs e)
        {
            // Enter in a text box adds "\r\n"; Home splits the meeting room settings on '\n' and
            // writes them into targetList.js, where a '\r' would end the string.
            this.Data.MeetingRoomSelect = this.Data.MeetingRoomSelect.Replace("\r", "");
            this.Data.MeetingRoomId = this.Data.MeetingRoomId.Replace("\r", "");
            this.Data.Save();
            this.Data.Frame.Navigate(new Home(this.Data));
        }

        private void OnBnResetPinClick(object sender, RoutedEventArgs e)
        {
            this.Data.Frame.Navigate(new Pin(this.Data, true));
        }
    }
}
