/*
 * Opens the Android share chooser with a localized subject and a body holding this app's store
 * page link, then logs a share event to analytics.
 */
using UnityEngine;

public static class AndroidUtils
{
    public static void Share()
    {
        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        // Each setter returns the same Intent, so the returned objects are ignored and the calls
        // simply build up one intent.
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), I18n.Get("share_subject"));
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), I18n.Get("share_body", "https://play.google.com/store/apps/details?id=" + Application.bundleIdentifier));
        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        // Wrapping the intent in createChooser makes Android show an app picker with a localized
        // title instead of a default handler.
        AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, I18n.Get("share_via"));
        currentActivity.Call("startActivity", jChooser);
        GoogleAnalytics.instance.LogEvent("menu", "share");
    }
}
