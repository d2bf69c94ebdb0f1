// Stand-in for the Vungle SDK, which can't be had here: only the members that AdManager calls. It
// shows nothing; a played ad ends in onAdFinishedEvent at the next frame, a completed view while
// CompletedView is on. A loaded placement stays available, as the SDK caches the next ad itself.
using System;
using System.Collections.Generic;
using UnityEngine;

public class AdFinishedEventArgs : EventArgs
{
    public bool IsCompletedView { get; set; }
    public double TimeWatched { get; set; }
    public bool WasCallToActionClicked { get; set; }
}

public static class Vungle
{
    /// <summary>
    /// Whether the network has an ad to give, and whether a view is completed; tests set them.
    /// </summary>
    public static bool Fill = true;
    public static bool CompletedView = true;

    private static List<string> s_Placements = new List<string>();
    private static HashSet<string> s_Loaded = new HashSet<string>();

    public static event Action<string, AdFinishedEventArgs> onAdFinishedEvent;

    public static void init(string appId, string[] placementIds)
    {
        s_Placements.AddRange(placementIds);
    }

    public static void loadAd(string placementId)
    {
        if (s_Placements.Contains(placementId))
        {
            s_Loaded.Add(placementId);
        }
    }

    public static bool isAdvertAvailable(string placementId)
    {
        return s_Loaded.Contains(placementId) && Fill;
    }

    public static void playAd(string placementId)
    {
        AdFinishedEventArgs args = new AdFinishedEventArgs { IsCompletedView = CompletedView };
        PlayerLoop.NextFrame(() => onAdFinishedEvent?.Invoke(placementId, args));
    }
}
