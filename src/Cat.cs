/// <summary>
/// Per-cat record of unlock state, current hat, glasses and shoe selections, and fixed-size unlock
/// flags: six hats, five glasses, five shoes.
/// </summary>
public class Cat
{
    public Cat()
    {
        catNo = 0;
        currHat = -1;
        currGlasses = -1;
        currShoes = -1;
        catUnlocked= false;
    }

    public bool[] unlockedHats = new bool[6];
    public bool[] unlockedGlasses = new bool[5];
    public bool[] unlockedShoes = new bool[5];

	public int catNo {get;set;}
    public int currHat {get;set;}
	public int currGlasses {get;set;}
	public int currShoes {get;set;}
	public bool catUnlocked { get; set;}
}
