/*
 * Location tracking contract: switching is reported through optional success and failure
 * callbacks, while IsLocationTrackingEnabled exposes the current state.
 */
using System;

namespace LormeTix
{
    public interface ILocationManager
    {
        bool IsLocationTrackingEnabled { get; }

        void EnableLocationTracking(Action onSuccessAction = null, Action<Exception> onFailureAction = null);

        void DisableLocationTracking(Action onSuccessAction = null, Action<Exception> onFailureAction = null);
    }
}
