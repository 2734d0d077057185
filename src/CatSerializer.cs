/*
 * Holds the cat list together with the moment it was wrapped, taken from local time.
 */
using System.Collections.Generic;
using System;

public class CatSerializer
{
	public CatSerializer(){}
	public CatSerializer(List<Cat> cats)
    {
	    catData = cats;
	    appPauseTime = System.DateTime.Now;
    }
    public List<Cat> catData { get; set; }
    public DateTime appPauseTime { get; set; }
}
