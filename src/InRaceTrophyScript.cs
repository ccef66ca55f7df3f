/*
 * Shows one trophy-and-emblem pair for a given medal and race type at a requested position, and
 * keeps every other piece parked off-screen. Start collects fifteen named child transforms (three
 * trophies and twelve emblems), parks them all and builds a table of twelve medal and race-type
 * entries. Each medal's single trophy transform is shared by its four race types. ShowTrophy
 * depends on that table, so it must run after Start; it parks everything again before moving the
 * chosen pair.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

public class InRaceTrophyScript : MonoBehaviour {

	private List<Transform> allTransforms = new List<Transform>();
	private Trophy[] trophies;


	void Start () {

		// Enumerating a Transform yields its direct children, so each name looked up below must
		// belong to an immediate child, and First throws if any one is missing.
		var transforms = transform.OfType<Transform>().ToList();

		var trophyGold = transforms.First(x => x.name == "trophy_gold");
		allTransforms.Add (trophyGold);
		
		var trophySilver = transforms.First(x => x.name == "trophy_silver");
		allTransforms.Add (trophySilver);
		
		var trophyBronze = transforms.First(x => x.name == "trophy_bronze");
		allTransforms.Add (trophyBronze);

		var emblemNumberGold = transforms.First(x => x.name == "emblem_123_gold");
		allTransforms.Add (emblemNumberGold);

		var emblemNumberSilver = transforms.First(x => x.name == "emblem_123_silver");
		allTransforms.Add (emblemNumberSilver);
	
		var emblemNumberBronze = transforms.First(x => x.name == "emblem_123_bronze");
		allTransforms.Add (emblemNumberBronze);

		var emblemDogBoneGold = transforms.First(x => x.name == "emblem_dogbone_gold");
		allTransforms.Add (emblemDogBoneGold);
		
		var emblemDogBoneSilver = transforms.First(x => x.name == "emblem_dogbone_silver");
		allTransforms.Add (emblemDogBoneSilver);
		
		var emblemDogBoneBronze = transforms.First(x => x.name == "emblem_dogbone_bronze");
		allTransforms.Add (emblemDogBoneBronze);
		
		var emblemFastTapGold = transforms.First(x => x.name == "emblem_fasttap_gold");
		allTransforms.Add (emblemFastTapGold);
		
		var emblemFastTapSilver = transforms.First(x => x.name == "emblem_fasttap_silver");
		allTransforms.Add (emblemFastTapSilver);
		
		var emblemFastTapBronze = transforms.First(x => x.name == "emblem_fasttap_bronze");
		allTransforms.Add (emblemFastTapBronze);

		var emblemPawPrintGold = transforms.First(x => x.name == "emblem_pawprint_gold");
		allTransforms.Add (emblemPawPrintGold);
		
		var emblemPawPrintSilver = transforms.First(x => x.name == "emblem_pawprint_silver");
		allTransforms.Add (emblemPawPrintSilver);
		
		var emblemPawprintBronze = transforms.First(x => x.name == "emblem_pawprint_bronze");
		allTransforms.Add (emblemPawprintBronze);

		HideAll ();

		// The table covers every combination of the three medals with these four race types, so
		// ShowTrophy's First finds an entry for any of them except Medal.None.
		trophies = new Trophy[] {
			new Trophy(Medal.Gold, RaceType.BoneTap, trophyGold, emblemDogBoneGold),
			new Trophy(Medal.Gold, RaceType.FastTap, trophyGold, emblemFastTapGold),
			new Trophy(Medal.Gold, RaceType.NumberTap, trophyGold, emblemNumberGold),
			new Trophy(Medal.Gold, RaceType.PawTap, trophyGold, emblemPawPrintGold),
			new Trophy(Medal.Silver, RaceType.BoneTap, trophySilver, emblemDogBoneSilver),
			new Trophy(Medal.Silver, RaceType.FastTap, trophySilver, emblemFastTapSilver),
			new Trophy(Medal.Silver, RaceType.NumberTap, trophySilver, emblemNumberSilver),
			new Trophy(Medal.Silver, RaceType.PawTap, trophySilver, emblemPawPrintSilver),
			new Trophy(Medal.Bronze, RaceType.BoneTap, trophyBronze, emblemDogBoneBronze),
			new Trophy(Medal.Bronze, RaceType.FastTap, trophyBronze, emblemFastTapBronze),
			new Trophy(Medal.Bronze, RaceType.NumberTap, trophyBronze, emblemNumberBronze),
			new Trophy(Medal.Bronze, RaceType.PawTap, trophyBronze, emblemPawprintBronze)
		};
	}

	public void ShowTrophy(Medal medal, RaceType raceType, Vector3 position) {

		// Parking first clears whatever pair an earlier call showed, and for Medal.None that is
		// all this call does.
		HideAll ();

		if (medal == Medal.None) {
			return;
		}

		var trophy = trophies.First (x => { return x.Medal == medal && x.RaceType == raceType; });
		trophy.MoveTo (position);
		
	}

	void HideAll() {
		allTransforms.ForEach(x => {
			// Moving a piece far outside the view hides it without deactivating it, so it stays in
			// allTransforms and can simply be moved back later.
			x.position = new Vector3 (-100, -100, -100);
		});
	}

	void Update () {
	
	}
}
