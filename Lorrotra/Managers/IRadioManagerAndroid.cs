/*
 * Contract for a radio player that connects, plays a URL, stops and reports whether it is playing,
 * raising events as its state changes.
 */
using System;
using System.Security;

namespace Lorrotra.Managers
{
    public interface IRadioManagerAndroid
    {
        event EventHandler RadioConnected;
        event EventHandler RadioLoading;
        event EventHandler RadioStarted;
        event EventHandler RadioStopped;
        event EventHandler RadioError;
        void OnError();
        bool IsPlaying();
        void Connect();
        void Play(string url);
        void Stop();
    }
}
