// Stand-in for the ad and store-rating plug-in: it shows nothing and prints each call.
using System;

public static class TsAdsManager
{
	public static void InitializeAdmobInterstitial() { Console.WriteLine("ads: InitializeAdmobInterstitial"); }
	public static void ShowAdmobInterstitial() { Console.WriteLine("ads: ShowAdmobInterstitial"); }
	public static void ShowChartboost() { Console.WriteLine("ads: ShowChartboost"); }
	public static void RateUs() { Console.WriteLine("ads: RateUs"); }
}
