/// <summary>
/// A shared array of four player tips; readonly fixes only the reference, not its elements.
/// </summary>
public static class Constants
{
	public static readonly string[] TIPS = {
		"Break things around the house to earn points.",
		"Tap the cat to hear it meow.",
		"Collect coins and gems while you roam.",
		"Some milestones only show once: find them all."
	};
}
