// Stand-in for the Appodeal ad service: each call is written to the console, and no ad is shown.
using System;

namespace AppodealAds.Unity.Api
{
    public class Appodeal
    {
        public static void initialize(string appKey, int adTypes)
        {
            Console.WriteLine("Appodeal.initialize({0}, {1})", appKey, adTypes);
        }

        public static void show(int adTypes)
        {
            Console.WriteLine("Appodeal.show({0})", adTypes);
        }
    }
}
