/*
 * Shows whether the default speaker is muted and lets the user change it. The constructor reads
 * the mute state once, then a one-second timer re-reads it. The timer fires off the UI thread, so
 * each tick is moved onto the dispatcher before touching the checkbox. Checking or unchecking the
 * box writes mute back through the shared helper, where false selects the speaker rather than the
 * microphone.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace PellaLix.UI
{
    /// <summary>
    /// Interaction logic for SpeakerSlider.xaml
    /// </summary>
    public partial class SpeakerSlider : UserControl
    {
        QuavadexIntelUniteHelper.QuavadexIntelUniteHelper _QuavadexIntelUniteHelper => QuavadexIntelUniteHelper.QuavadexIntelUniteHelper.Instance;
        protected void LogError(Exception ex)
        {
            // Wait blocks the calling thread, usually the UI thread, until the write finishes, so
            // the entry is on disk before the constructor goes on.
            Logger.WriteToLogAsync($"{ex.Message}{Environment.NewLine}{ex.StackTrace}").Wait();
        }
        /// <summary>
        /// Field initializers run before the constructor body, so the logger already exists if the
        /// first read fails.
        /// </summary>
        public Logger Logger = new Logger(@"C:\ProgramData\Quavadex\Quavadex Intel Unite\speaker-slider.log");

        public SpeakerSlider()
        {
            InitializeComponent();

            // A failed device read is logged and swallowed, so the quick access area still opens
            // where no speaker is present.
            try
            {
                UpdateVolume();
            }
            catch (Exception e)
            {
                LogError(e);
            }

            var timer = new System.Timers.Timer(1000);
            timer.Elapsed += UpdateVolume;
            timer.Start();
        }

        private void UpdateVolume()
        {
            // Checked means muted.
            MutedSpeakerCheckBox.IsChecked = _QuavadexIntelUniteHelper.Get_mute(false);
        }

        private void UpdateVolume(object sender, System.Timers.ElapsedEventArgs e)
        {
            Dispatcher.Invoke(() => UpdateVolume());
        }

        private void MutedCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            _QuavadexIntelUniteHelper.Set_mute(true, false);
        }

        private void MutedCheckBox_UnChecked(object sender, RoutedEventArgs e)
        {
            _QuavadexIntelUniteHelper.Set_mute(false, false);
        }
    }
}
