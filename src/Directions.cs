/*
 * Rotates a DIRECTION around a cycle of eight by adding 4, 1 or 7 modulo 8, where adding 7 steps
 * one back.
 */
using UnityEngine;

public class Directions {
	public static DIRECTION Opposite(DIRECTION direction)
	{
		return (DIRECTION)(Mathf.Abs(((int)direction + 4)%8));
	}
	
	public static DIRECTION RightOf(DIRECTION direction)
	{
		return (DIRECTION)(Mathf.Abs(((int)direction + 1)%8));
	}
	
	public static DIRECTION LeftOf(DIRECTION direction)
	{
		return (DIRECTION)(Mathf.Abs(((int)direction + 7)%8));
	}
}
