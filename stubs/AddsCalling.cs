// Plain stand-in for the ad service: it shows no ads, only prints which one was requested.
using System;

public static class AddsCalling
{
	public static void SplasAds() => Console.WriteLine("Ad requested: splash");
	public static void SmartBanner() => Console.WriteLine("Ad requested: smart banner");
	public static void PauseAds() => Console.WriteLine("Ad requested: pause");
}
