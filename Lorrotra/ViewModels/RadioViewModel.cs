/*
 * Backs the radio page. Playback state and volume are read from and written straight to
 * RadioManager.Shared, while the current program and song are cached here and refreshed on timers.
 * The constructor starts one fetch of each right away, then polls the program every 60 seconds and
 * the song every 15 seconds. Play and Stop switch playback on the shared manager and log an
 * analytics event. Only CurrentProgram and CurrentSong raise PropertyChanged, so playback and
 * volume changes are not announced by this class.
 */
using System;
using System.Threading.Tasks;
using System.ComponentModel;
using Lorrotra.Models;
using Xamarin.Forms;

namespace Lorrotra.ViewModels
{
    public class RadioViewModel : BaseViewModel, INotifyPropertyChanged
    {
        #region - Fields -

        RadioProgramEntry currentProgram;
        SongEntry currentSong;

        #endregion

        #region - Properties -

        public String PlaybackStatus
        {
            get
            {
                return RadioManager.Shared.IsPlaying ? "Playing" : "Stopped";
            }
        }

        public String CurrentVolumeText
        {
            get
            {
                // Traced: a volume of 0.756 becomes 75.6, rounds to 76 and is shown as "76%".
                var formattedVolume = Math.Round(RadioManager.Shared.CurrentVolume * 100.0f);
                return formattedVolume.ToString() + "%";
            }
        }

        public float MinVolume
        {
            get
            {
                return RadioManager.Shared.MinVolume;
            }
        }

        public float MaxVolume
        {
            get
            {
                return RadioManager.Shared.MaxVolume;
            }
        }

        public float CurrentVolume
        {
            get
            {
                return RadioManager.Shared.CurrentVolume;
            }
            set
            {
                // Written straight through to the manager; no change notification is raised for it
                // here.
                RadioManager.Shared.CurrentVolume = value;
            }
        }

        public RadioProgramEntry CurrentProgram
        {
            get
            {
                return this.currentProgram;
            }
            set
            {
                this.currentProgram = value;
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.CurrentProgram)));
            }
        }

        public SongEntry CurrentSong
        {
            get
            {
                return this.currentSong;
            }
            set
            {
                this.currentSong = value;
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.CurrentSong)));
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        public RadioViewModel()
        {
            // Not awaited: both fetches start and the constructor returns before they finish; the
            // setters fire when the results arrive.
            this.UpdateCurrentProgram();
            this.UpdateCurrentSong();

            //Update current program information every minute
            Device.StartTimer(new TimeSpan(0, 0, 0, 60), () =>
            {
                this.UpdateCurrentProgram();
                // Returning true keeps each timer repeating; nothing in this class stops them.
                return true;
            });

            //Update current song information every 15 seconds
            Device.StartTimer(new TimeSpan(0, 0, 0, 15), () =>
            {
                this.UpdateCurrentSong();
                return true;
            });
        }

        #region - Public methods -
        public void Play()
        {
            RadioManager.Shared.IsPlaying = true;

            // Logged after playback is switched on; the label tells play from stop, and the value
            // is 0.
            GoogleAnalyticsManager.Shared.Track_App_Event(AnalyticsTrackingCategories.Radio.Title(),
                                                          "Playback",
                                                          "PlayPressed",
                                                          0);
        }

        public void Stop()
        {
            RadioManager.Shared.IsPlaying = false;

            GoogleAnalyticsManager.Shared.Track_App_Event(AnalyticsTrackingCategories.Radio.Title(),
                                                          "Playback",
                                                          "StopPressed",
                                                          0);
        }
        #endregion

        #region - Private methods -
        private async Task UpdateCurrentProgram()
        {
            // The setter runs after the await, so PropertyChanged is raised once the result
            // arrives, whatever value it holds.
            this.CurrentProgram = await RadioManager.Shared.GetCurrentProgram();
        }

        private async Task UpdateCurrentSong()
        {
            this.CurrentSong = await RadioManager.Shared.GetCurrentSong();
        }
        #endregion
    }
}
