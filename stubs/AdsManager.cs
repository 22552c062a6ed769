// Stand-in for the game's ad services, which can't be had here: it shows no ad and writes which one was asked for.
using System;

public class AdsManager {
	public static readonly AdsManager Instance = new AdsManager();
	public void showUnityHeyzapApplovin() { Console.WriteLine("ad asked for: video (none shown)"); }
	public void ShowInterstitail() { Console.WriteLine("ad asked for: interstitial (none shown)"); }
}
