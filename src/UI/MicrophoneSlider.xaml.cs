/*
 * Keeps a microphone mute check box in step with the shared QuavadexIntelUniteHelper singleton.
 * The constructor reads the starting volume and mute state from the helper and logs them. Checking
 * or unchecking the box writes the new mute state back to the helper. A one-second timer polls the
 * helper's mute state and marshals the update onto the UI thread, so changes made elsewhere show
 * up in the box. Log messages and exceptions are written synchronously to a file under
 * ProgramData.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PellaLix.UI
{
    /// <summary>
    /// Interaction logic for MicrophoneSlider.xaml
    /// </summary>
    public partial class MicrophoneSlider : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Set once in the constructor and only written to the log afterwards.
        /// </summary>
        private int currentVolume;
        /// <summary>
        /// Mute state at construction; after that the check box, not this field, tracks the current
        /// state.
        /// </summary>
        private bool isMuted;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check skips raising the event when nothing has subscribed.
        /// </summary>
        public void OnPropertyChanged(string propertyName)
        {

            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event EventHandler MicVolumeChanged;
        /// <summary>
        /// Expression-bodied, so each access goes back to the static Instance instead of caching it
        /// in a field.
        /// </summary>
        QuavadexIntelUniteHelper.QuavadexIntelUniteHelper _QuavadexIntelUniteHelper => QuavadexIntelUniteHelper.QuavadexIntelUniteHelper.Instance;
        protected void LogInfo(string msg)
        {
            // Wait() blocks the caller, here the UI thread during construction, until the write
            // completes.
            Logger.WriteToLogAsync(msg).Wait();
        }
        protected void LogError(Exception ex)
        {
            // The message and the stack trace go on separate lines.
            Logger.WriteToLogAsync($"{ex.Message}{Environment.NewLine}{ex.StackTrace}").Wait();
        }
        /// <summary>
        /// Field initializers run before the constructor body, so the logger exists by the first
        /// LogInfo call.
        /// </summary>
        public Logger Logger = new Logger(@"C:\ProgramData\Quavadex\Quavadex Intel Unite\microphone-slider.log");

        public MicrophoneSlider()
        {
            // Must run first so MutedMicCheckBox exists before it is assigned below.
            InitializeComponent();

            LogInfo("Microphone slider constructor");
            // A failing helper call is logged and swallowed, so the control still loads and the
            // timer still starts.
            try
            {
                LogInfo("MicSlider.ctor");
                currentVolume = _QuavadexIntelUniteHelper.Get_vol(true);
                isMuted = _QuavadexIntelUniteHelper.Get_mute(true);

                MutedMicCheckBox.IsChecked = isMuted;

                LogInfo("MicSlider.ctor");
                LogInfo($"Current vol: {currentVolume}");
                UpdateVolume();
            }
            catch (Exception e)
            {
                LogError(e);
            }

            MicVolumeChanged += OnVolumeChanged;

            // Elapsed fires every 1000 ms on a thread-pool thread, not on the UI thread.
            var timer = new System.Timers.Timer(1000);
            timer.Elapsed += UpdateVolume;
            timer.Start();
        }

        private void UpdateVolume()
        {
            MutedMicCheckBox.IsChecked = _QuavadexIntelUniteHelper.Get_mute(true);
        }

        private void UpdateVolume(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The check box belongs to the UI thread, so the timer callback must go through the
            // Dispatcher to touch it.
            Dispatcher.Invoke(() => UpdateVolume());
        }

        private void OnVolumeChanged(object sender, EventArgs e)
        {
        }

        private void SliderMic_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
        }

        private void MutedCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // The first argument is the new mute state: true when checked.
            _QuavadexIntelUniteHelper.Set_mute(true, true);
        }

        private void MutedCheckBox_UnChecked(object sender, RoutedEventArgs e)
        {
            // Unchecking passes false, which clears the mute.
            _QuavadexIntelUniteHelper.Set_mute(false, true);
        }

        private void MainMicVolumeSlider_MouseLeave(object sender, MouseEventArgs e)
        {
        }
    }
}
