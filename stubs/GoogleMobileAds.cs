// Stand-in for the AdMob SDK, which can't be had here: only the members that AdManager calls. It
// shows nothing; a load fills while MobileAds is initialised and Fill is on, and its events are
// raised at once, inside the call.
using System;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        /// <summary>
        /// Whether the network has an ad to give; tests turn it off.
        /// </summary>
        public static bool Fill = true;

        private static bool s_Initialized;

        public static void Initialize(string appId)
        {
            s_Initialized = true;
        }

        /// <summary>
        /// Raises failed, with its reason, when the load can't be filled.
        /// </summary>
        internal static bool Load(object ad, EventHandler<AdFailedToLoadEventArgs> failed)
        {
            if (s_Initialized && Fill)
            {
                return true;
            }
            failed?.Invoke(ad, new AdFailedToLoadEventArgs { Message = s_Initialized ? "No fill" : "MobileAds is not initialized" });
            return false;
        }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50);

        public int Width { get; private set; }
        public int Height { get; private set; }

        public AdSize(int width, int height)
        {
            Width = width;
            Height = height;
        }
    }

    public enum AdPosition
    {
        Bottom,
        Center
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class BannerView
    {
        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
        }

        public void LoadAd(AdRequest request)
        {
            if (MobileAds.Load(this, OnAdFailedToLoad))
            {
                OnAdLoaded?.Invoke(this, EventArgs.Empty);
            }
        }

        public void Show()
        {
        }

        public void Hide()
        {
        }

        public void Destroy()
        {
        }
    }

    public class InterstitialAd
    {
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        private bool m_Loaded;

        public InterstitialAd(string adUnitId)
        {
        }

        public void LoadAd(AdRequest request)
        {
            m_Loaded = MobileAds.Load(this, OnAdFailedToLoad);
        }

        public bool IsLoaded()
        {
            return m_Loaded;
        }

        /// <summary>
        /// The player watches the ad and closes it; it is then spent.
        /// </summary>
        public void Show()
        {
            if (m_Loaded)
            {
                m_Loaded = false;
                OnAdClosed?.Invoke(this, EventArgs.Empty);
            }
        }

        public void Destroy()
        {
            m_Loaded = false;
        }
    }
}
