/*
 * Contract for app-wide ads setup: initialization with an app id, app volume and mute, and pause
 * on background for iOS.
 */
using System;

namespace GoogleMobileAds.Common
{
    public interface IMobileAdsClient
    {
        void Initialize(String appId);

        void SetApplicationVolume(float volume);

        void SetApplicationMuted(bool muted);

        void SetiOSAppPauseOnBackground(bool pause);
    }
}
