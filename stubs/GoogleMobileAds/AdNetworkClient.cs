/*
 * Stand-in for the ad network: the client of both an interstitial and a banner. An ad is ready one
 * second of game time after LoadAd, never with an empty ad unit id; showing a ready interstitial
 * prints it and uses it up; a banner prints itself once it is loaded, and again when destroyed.
 */
using System;
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Common
{
	internal class AdNetworkClient : IGoogleMobileAdsInterstitialClient, IGoogleMobileAdsBannerClient
	{
		private string adUnitId;
		private AdSize size;
		private AdPosition position;
		private float readyAt = float.PositiveInfinity;

		public void CreateInterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			size = adSize;
			this.position = position;
		}

		public void LoadAd(AdRequest request)
		{
			if (string.IsNullOrEmpty(adUnitId))
			{
				return;
			}
			readyAt = Time.time + 1f;
			if (size != null)
			{
				Console.WriteLine("banner shown: " + adUnitId + " " + size.Width + "x" + size.Height + " " + position);
			}
		}

		public bool IsLoaded()
		{
			return Time.time >= readyAt;
		}

		public void ShowInterstitial()
		{
			if (IsLoaded())
			{
				Console.WriteLine("interstitial shown: " + adUnitId);
				readyAt = float.PositiveInfinity;
			}
		}

		public void DestroyInterstitial()
		{
			readyAt = float.PositiveInfinity;
		}

		public void ShowBannerView()
		{
		}

		public void HideBannerView()
		{
		}

		public void DestroyBannerView()
		{
			Console.WriteLine("banner destroyed: " + adUnitId);
		}
	}
}
