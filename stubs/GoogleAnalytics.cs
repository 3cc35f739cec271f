// Stand-in for the Google Analytics service: each event is written to the console.
using System;

public class GoogleAnalytics
{
    public static readonly GoogleAnalytics instance = new GoogleAnalytics();

    public void LogEvent(string eventCategory, string eventAction)
    {
        Console.WriteLine("GoogleAnalytics.LogEvent({0}, {1})", eventCategory, eventAction);
    }
}
