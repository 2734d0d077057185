/// <summary>
/// Global counters and flags shared through static fields: coins and gems collected by kind, the
/// current package's coins and gems, counts of level events, and one-time event flags. They start
/// at zero and false when the type is first used, and nothing in this class resets or saves them.
/// </summary>
public static class Variables
{
	public static int bronzeCoinsCollected;
	public static int goldCoinsCollected;
	public static int platinumCoinsCollected;
	public static int gemsCollected;

	public static int currentPackageCoins;
	public static int currentPackageGems;

	public static int eventBooksDropped;
	public static int eventGlassesBroke;
	public static int eventBallsHit;
	public static int eventPlatesDropped;
	public static int eventVaseBroken;
	public static int eventTimesMGRSpun;
	public static int eventTimesScareChicken;
	public static int eventTimesSteakSmelled;
	public static int totalTimesDistrubedBoy;

	public static bool eventInterruptDance;
	public static bool eventCatchRat;
	public static bool eventLoseRat;
	public static bool eventGetAwayCat;
	public static bool eventHiddentCat;
	public static bool eventSpinMGR;
	public static bool eventSwing;
	public static bool eventLawnMower;
	public static bool eventDogHouseSneak;
	public static bool eventSandInFeet;
}
