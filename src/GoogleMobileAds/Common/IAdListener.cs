using UnityEngine;

namespace GoogleMobileAds.Common {
	/// <summary>
	/// This interface defines the set of callbacks an IAdListener has.
	/// </summary>
	internal interface IAdListener {
		/// <summary>
		/// 当广告已加载完成调用.
		/// </summary>
		void FireAdLoaded();
		
		/// <summary>
		/// 当广告未加载完成调用.
		/// </summary>
		void FireAdFailedToLoad(string message);

		/// <summary>
		/// 当打开广告弹窗时调用.
		/// </summary>
		void FireAdOpened();

		/// <summary>
		/// 按返回键关闭广告弹窗调用.
		/// </summary>
		void FireAdClosing();

		/// <summary>
		/// 关闭广告弹窗时调用.
		/// </summary>
		void FireAdClosed();

		/// <summary>
		/// 用户打开app商店，暂停当前app时调用 .
		/// </summary>
		void FireAdLeftApplication();
	}
}
