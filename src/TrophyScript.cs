/*
 * Shows one trophy in the cabinet. Start finds its named child parts by name. Every frame, Update
 * switches off all direct children. It then switches on the trophy model for Medal and, when a
 * medal was won, the emblem for RaceType in that medal's colour. Configure only stores the two
 * fields, so a call at any time takes effect on the next Update.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

public class TrophyScript : MonoBehaviour {	
	/// <summary>
	/// These are public, so the Inspector can set them too; Configure overwrites both.
	/// </summary>
	public RaceType RaceType;
	public Medal Medal;
	
	private List<GameObject> allGameObjects;
	
	private Transform trophyGold;
	private Transform trophySilver;
	private Transform trophyBronze;
	private Transform trophyNone;
	
	private Transform emblem123Gold;
	private Transform emblem123Silver;
	private Transform emblem123Bronze;
	
	private Transform emblemDogBoneGold;
	private Transform emblemDogBoneSilver;
	private Transform emblemDogBoneBronze;
	
	private Transform emblemFastTapGold;
	private Transform emblemFastTapSilver;
	private Transform emblemFastTapBronze;
	
	private Transform emblemPawPrintGold;
	private Transform emblemPawPrintSilver;
	private Transform emblemPawPrintBronze;
	
	public void Configure(RaceType raceType, Medal medal) {
		this.RaceType = raceType;
		this.Medal = medal;
	}
	
	// Use this for initialization
	void Start () {
		// Enumerating a Transform yields only its immediate children, so every named part must be
		// a direct child. Grandchildren are neither found nor reset.
		var allTransforms = transform.OfType<Transform>().ToList();
		
		allGameObjects = allTransforms.Select(trn => trn.gameObject).ToList();
		
		//Trophy
		trophyGold = allTransforms.First(x => x.name == "trophy_gold");
		trophySilver = allTransforms.First(x => x.name == "trophy_silver");
		trophyBronze = allTransforms.First(x => x.name == "trophy_bronze");
		trophyNone = allTransforms.First(x => x.name == "trophy_none");
		
		//Emblem 123
		emblem123Gold = allTransforms.First(x => x.name == "emblem_123_gold");
		emblem123Silver = allTransforms.First(x => x.name == "emblem_123_silver");
		emblem123Bronze = allTransforms.First(x => x.name == "emblem_123_bronze");
		
		//Emblem dog bone
		emblemDogBoneGold = allTransforms.First(x => x.name == "emblem_dogbone_gold");
		emblemDogBoneSilver = allTransforms.First(x => x.name == "emblem_dogbone_silver");
		emblemDogBoneBronze = allTransforms.First(x => x.name == "emblem_dogbone_bronze");
		
		//Emblem fasttap
		emblemFastTapGold = allTransforms.First(x => x.name == "emblem_fasttap_gold");
		emblemFastTapSilver = allTransforms.First(x => x.name == "emblem_fasttap_silver");
		emblemFastTapBronze = allTransforms.First(x => x.name == "emblem_fasttap_bronze");
		
		//Emblem pawprint
		emblemPawPrintGold = allTransforms.First(x => x.name == "emblem_pawprint_gold");
		emblemPawPrintSilver = allTransforms.First(x => x.name == "emblem_pawprint_silver");
		emblemPawPrintBronze = allTransforms.First(x => x.name == "emblem_pawprint_bronze");
	}
	
	// Update is called once per frame
	void Update () {	
		//Reset all game objects to off inside this trophy
		allGameObjects.ForEach(go => {
			go.SetActive(false);
		});
		
		//Medal?
		if (this.Medal == Medal.Gold) {
			trophyGold.gameObject.SetActive(true);
		} else if (this.Medal == Medal.Silver) {
			trophySilver.gameObject.SetActive(true);
		} else if (this.Medal == Medal.Bronze) {
			trophyBronze.gameObject.SetActive(true);
		} else {
			// Medal.None, or any value not handled above, shows trophy_none.
			trophyNone.gameObject.SetActive(true);
		}
		
		//Now the background emblem that represents the eventType
		if (this.RaceType == RaceType.NumberTap) {
			if (this.Medal == Medal.Bronze) {
				emblem123Bronze.gameObject.SetActive(true);
			} else if (this.Medal == Medal.Gold) {
				emblem123Gold.gameObject.SetActive(true);
			} else if (this.Medal == Medal.Silver) {
				emblem123Silver.gameObject.SetActive(true);
			} else {
				//Didn't medal, only show trophy none
			}
		} else if (this.RaceType == RaceType.FastTap) {
			if (this.Medal == Medal.Bronze) {
				emblemFastTapBronze.gameObject.SetActive(true);
			} else if (this.Medal == Medal.Gold) {
				emblemFastTapGold.gameObject.SetActive(true);
			} else if (this.Medal == Medal.Silver) {
				emblemFastTapSilver.gameObject.SetActive(true);
			} else {
				//Didn't medal, only show trophy none
			}
		} else if (this.RaceType == RaceType.BoneTap) {
			if (this.Medal == Medal.Bronze) {
				emblemDogBoneBronze.gameObject.SetActive(true);
			} else if (this.Medal == Medal.Gold) {
				emblemDogBoneGold.gameObject.SetActive(true);
			} else if (this.Medal == Medal.Silver) {
				emblemDogBoneSilver.gameObject.SetActive(true);
			} else {
				//Didn't medal, only show trophy none
			}
		} else if (this.RaceType == RaceType.PawTap) {
			if (this.Medal == Medal.Bronze) {
				emblemPawPrintBronze.gameObject.SetActive(true);
			} else if (this.Medal == Medal.Gold) {
				emblemPawPrintGold.gameObject.SetActive(true);
			} else if (this.Medal == Medal.Silver) {
				emblemPawPrintSilver.gameObject.SetActive(true);
			} else {
				//Didn't medal, only show trophy none
			}
		}
	}
}
