/*
 * Pairs a medal and a race type with the transforms of a trophy and its emblem, and moves the two
 * together.
 */
using UnityEngine;

public class Trophy
{

	private Medal medal;
	private RaceType raceType;
	private Transform trophyTransform;
	private Transform emblemTransform;
	
	public Trophy(Medal medal, RaceType raceType, Transform trophyTransform, Transform emblemTransform) 
	{
		this.medal = medal;
		this.raceType = raceType;
		this.trophyTransform = trophyTransform;
		this.emblemTransform = emblemTransform;
	}
	
	public Medal Medal
	{
		get 
		{
			return this.medal;
		}
	}
	
	public RaceType RaceType
	{
		get 
		{
			return this.raceType;
		}
	}
	
	public Transform TrophyTransform
	{
		get 
		{
			return this.trophyTransform;
		}
	}
	
	public Transform EmblemTransform
	{
		get 
		{
			return this.emblemTransform;
		}
	}

	/// <summary>
	/// Places the emblem 0.25 units above the trophy, so MoveTo at (1, 2, 0) puts the emblem at (1,
	/// 2.25, 0).
	/// </summary>
	public void MoveTo(Vector3 position)
	{
		this.trophyTransform.position = position;
		this.emblemTransform.position = new Vector3(position.x, position.y + 0.25f, position.z);
	}
}
