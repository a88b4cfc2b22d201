// Plain stand-in for the Prime31 Google billing and Play Games plug-ins, written for this project
// from its callers. Billing answers unpaid: a purchase fails and the inventory holds nothing; only a
// test's own call to GoogleIABManager.purchaseSucceeded makes one succeed. Play Games signs in for
// the run and prints the rest.
using System;
using System.Collections.Generic;

public class GooglePurchase
{
	public string productId;
	public override string ToString() { return "purchase " + productId; }
}

public class GoogleSkuInfo
{
	public string productId;
	public override string ToString() { return "sku " + productId; }
}

public static class GoogleIABManager
{
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string> purchaseFailedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;

	// Only a test calls this: the store itself never answers paid.
	public static void purchaseSucceeded(GooglePurchase purchase)
	{
		if (purchaseSucceededEvent != null)
			purchaseSucceededEvent(purchase);
	}

	internal static void purchaseFailed(string error)
	{
		if (purchaseFailedEvent != null)
			purchaseFailedEvent(error);
	}

	internal static void queryInventorySucceeded(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
	{
		if (queryInventorySucceededEvent != null)
			queryInventorySucceededEvent(purchases, skus);
	}
}

public static class GoogleIAB
{
	public static void init(string key)
	{
		Console.WriteLine("GoogleIAB.init");
	}

	public static void queryInventory(string[] skus)
	{
		var infos = new List<GoogleSkuInfo>();
		foreach (string sku in skus)
			infos.Add(new GoogleSkuInfo { productId = sku });
		GoogleIABManager.queryInventorySucceeded(new List<GooglePurchase>(), infos);
	}

	public static void purchaseProduct(string sku, string payload)
	{
		Console.WriteLine("GoogleIAB.purchaseProduct " + sku + ": unpaid");
		GoogleIABManager.purchaseFailed("unpaid: " + sku);
	}
}

public enum GPGLeaderboardTimeScope { AllTime }

public static class PlayGameServices
{
	static bool signedIn;

	public static bool isSignedIn()
	{
		return signedIn;
	}

	public static void authenticate()
	{
		signedIn = true;
		Console.WriteLine("PlayGameServices.authenticate: signed in");
	}

	public static void showAchievements()
	{
		Console.WriteLine("PlayGameServices.showAchievements");
	}

	public static void showLeaderboard(string id, GPGLeaderboardTimeScope scope)
	{
		Console.WriteLine("PlayGameServices.showLeaderboard " + id + " " + scope);
	}

	public static void submitScore(string id, long score)
	{
		Console.WriteLine("PlayGameServices.submitScore " + id + " " + score);
	}

	public static void unlockAchievement(string id)
	{
		Console.WriteLine("PlayGameServices.unlockAchievement " + id);
	}
}

namespace Prime31
{
	public static class Utils
	{
		public static void logObject(object obj)
		{
			var list = obj as System.Collections.IEnumerable;
			if (list == null)
			{
				Console.WriteLine(obj);
				return;
			}
			foreach (object item in list)
				Console.WriteLine(item);
		}
	}
}
