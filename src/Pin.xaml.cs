/*
 * A four-digit PIN keypad page. When a stored PIN exists and no reset was asked for, the typed
 * digits are compared with Data.PIN. A mismatch locks the keypad, shows an error, and after one
 * second a timer clears the entry and unlocks it. Otherwise the fourth digit is saved as the new
 * PIN. Both successful paths go to Setting, and Back goes to Home. The typed digits build up in
 * _PIN, and four circles mirror its length.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using CMS_WS_Windows_Player;

namespace CMS_WS_Windows_Player
{
    /// <summary>
    /// Pin.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Pin : Page
    {
        public Data Data { get; set; }

        /// <summary>
        /// Digits typed so far, at most four; its length decides which indicator circle is set or
        /// cleared.
        /// </summary>
        string _PIN = "";

        /// <summary>
        /// False means the entry becomes the new PIN, which happens on reset or when Data.PIN is
        /// null or empty.
        /// </summary>
        private bool bConfirm = true;

        /// <summary>
        /// Created on the first mismatch and reused after that; it stops itself in its Tick
        /// handler, so it fires once per mismatch.
        /// </summary>
        private DispatcherTimer m_ClearErrorTimer;

        public Pin(Data data, bool bReset = false)
        {
            this.Data = data;
            InitializeComponent();

            if (bReset || string.IsNullOrEmpty(this.Data.PIN))
            {
                if (bReset)
                    labelTitleText.Text = this.FindResource("ResetPIN").ToString();
                else
                    labelTitleText.Text = this.FindResource("SetPin").ToString();
                labelDescriptionText.Text = this.FindResource("MsgSetupPIN").ToString();

                bConfirm = false;
            }

            // Each lambda passes its own digit constant, so one handler serves all ten keys.
            bnNum0.Click += (sender, e) => OnBnNumberClick(sender, e, 0);
            bnNum1.Click += (sender, e) => OnBnNumberClick(sender, e, 1);
            bnNum2.Click += (sender, e) => OnBnNumberClick(sender, e, 2);
            bnNum3.Click += (sender, e) => OnBnNumberClick(sender, e, 3);
            bnNum4.Click += (sender, e) => OnBnNumberClick(sender, e, 4);
            bnNum5.Click += (sender, e) => OnBnNumberClick(sender, e, 5);
            bnNum6.Click += (sender, e) => OnBnNumberClick(sender, e, 6);
            bnNum7.Click += (sender, e) => OnBnNumberClick(sender, e, 7);
            bnNum8.Click += (sender, e) => OnBnNumberClick(sender, e, 8);
            bnNum9.Click += (sender, e) => OnBnNumberClick(sender, e, 9);

            this.Data.Debuger.Print(new StackFrame(true), "", false);
        }

        private void OnBnBackClick(object sender, RoutedEventArgs e)
        {
            bnBack.Content = (bnBack.Content == this.FindResource("bnBackImage") ? this.FindResource("bnBackImagePressed") : this.FindResource("bnBackImage"));
            this.Data.Frame.Navigate(new Home(this.Data));
        }

        /// <summary>
        /// Locks every key, including Delete and Back, so nothing can be typed while the mismatch
        /// message is shown.
        /// </summary>
        void setAllButtonEnabled(bool benabled)
        {
            bnNum0.IsEnabled = benabled;
            bnNum1.IsEnabled = benabled;
            bnNum2.IsEnabled = benabled;
            bnNum3.IsEnabled = benabled;
            bnNum4.IsEnabled = benabled;
            bnNum5.IsEnabled = benabled;
            bnNum6.IsEnabled = benabled;
            bnNum7.IsEnabled = benabled;
            bnNum8.IsEnabled = benabled;
            bnNum9.IsEnabled = benabled;
            bnDelete.IsEnabled = benabled;
            bnBack.IsEnabled = benabled;
        }

        private void tryAddPinCode(int num)
        {
            // Presses after the fourth digit are ignored.
            if (_PIN.Length >= 4) return;
            _PIN += num.ToString();
            
            // The length after appending picks the circle, e.g. "12" sets circlePass_2; because of
            // the guard above, the default branch is reached only at length 4.
            switch(_PIN.Length)
            {
                case 1: circlePass_1.Style = (Style)this.FindResource("tempEllipseSet"); break;
                case 2: circlePass_2.Style = (Style)this.FindResource("tempEllipseSet"); break;
                case 3: circlePass_3.Style = (Style)this.FindResource("tempEllipseSet"); break;
                default:
                    circlePass_4.Style = (Style)this.FindResource("tempEllipseSet");
                    if (bConfirm)
                    {
                        // An exact string compare, so a stored "1234" against a typed "1243"
                        // fails; the return keeps the page from navigating.
                        if(_PIN != this.Data.PIN)
                        {
                            setAllButtonEnabled(false);
                            labelResult.Visibility = Visibility.Visible;

                            if (m_ClearErrorTimer == null)
                            {
                                m_ClearErrorTimer = new DispatcherTimer();
                                m_ClearErrorTimer.Tick += ClearErrorTimer;
                                m_ClearErrorTimer.Interval = new TimeSpan(0, 0, 0, 1, 0);
                            }
                            m_ClearErrorTimer.Start();
                            
                            return;
                        }
                    }
                    else
                    {
                        // Saved before navigating, so Setting works with the new PIN.
                        this.Data.PIN = _PIN;
                        this.Data.Save();
                    }

                    this.Data.Frame.Navigate(new Setting(this.Data));
                    break;
            }
        }

        private void ClearErrorTimer(object sender, EventArgs e)
        {
            // Stopped first so the reset below runs only once.
            m_ClearErrorTimer.Stop();

            circlePass_1.Style = (Style)this.FindResource("tempEllipseUnset");
            circlePass_2.Style = (Style)this.FindResource("tempEllipseUnset");
            circlePass_3.Style = (Style)this.FindResource("tempEllipseUnset");
            circlePass_4.Style = (Style)this.FindResource("tempEllipseUnset");
            labelResult.Visibility = Visibility.Hidden;

            // Emptied so the next attempt starts again at circle 1.
            _PIN = "";

            setAllButtonEnabled(true);
        }

        private void tryDeletePinCode()
        {
            // Delete on an empty entry does nothing.
            if (_PIN.Length <= 0) return;
            _PIN = _PIN.Remove(_PIN.Length - 1);

            // After removal, a length of n clears circle n+1, e.g. "123" becomes "12" and
            // circlePass_3 is cleared; a length of 0 falls to the default branch and clears circle
            // 1.
            switch (_PIN.Length)
            {
                case 1: circlePass_2.Style = (Style)this.FindResource("tempEllipseUnset"); break;
                case 2: circlePass_3.Style = (Style)this.FindResource("tempEllipseUnset"); break;
                case 3: circlePass_4.Style = (Style)this.FindResource("tempEllipseUnset"); break;
                default: circlePass_1.Style = (Style)this.FindResource("tempEllipseUnset"); break;
            }
        }

        private void OnBnDeleteClick(object sender, RoutedEventArgs e)
        {
            tryDeletePinCode();
        }

        void OnBnNumberClick(object sender, RoutedEventArgs e, int num)
        {
            tryAddPinCode(num);
        }
    }
}
