// Plain stand-in for the ads and promotion plug-in (gameConfigs, LoadXML, WebViewTest), written for
// this project from its callers: each call prints what it got; no ad or web view opens.
using System;

public static class LoadXML
{
	public const string MENU_page = "MENU_page";
	public const string INGAME_page = "INGAME_page";
	public const string LEVELCOMPLETE_page = "LEVELCOMPLETE_page";
	public const string LEVELFAIL_page = "LEVELFAIL_page";
}

public static class WebViewTest
{
	public static bool ismoreGamesShowing;
}

public class gameConfigs
{
	public static gameConfigs mee = new gameConfigs();

	public void runActions(string page, int level)
	{
		Console.WriteLine("gameConfigs.runActions " + page + " " + level);
	}

	public static void moreGames()
	{
		Console.WriteLine("gameConfigs.moreGames");
	}

	public static void postOnFacebook()
	{
		Console.WriteLine("gameConfigs.postOnFacebook");
	}
}
