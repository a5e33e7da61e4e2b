/*
 * Seeds sixty level-unlock flags, "Level_1" to "Level_60", in PlayerPrefs during Awake. Level_1
 * starts at 1 and all the other levels start at 0. Each key is written only when it is missing, so
 * saved progress is kept and later runs change nothing. These names differ from the bare numeric
 * keys that LevelButtons reads and LevelInfo seeds.
 */
using UnityEngine;

public class LevelCreator : MonoBehaviour {

	void Awake()
	{
		Debug.Log ("LevelCreator.Awake calisti");
		// HasKey is needed because GetInt also returns 0 for a missing key and so cannot tell an
		// unset level from a locked one.
		if(!PlayerPrefs.HasKey("Level_1"))
		{
			// The first level is the only one seeded as unlocked, so a new player can always start
			// it.
			PlayerPrefs.SetInt("Level_1", 1);
		}
		
		if(!PlayerPrefs.HasKey("Level_2"))
		{
			// A locked default; this class never sets any level to 1 apart from Level_1, so
			// unlocking has to happen somewhere else.
			PlayerPrefs.SetInt("Level_2", 0);
		}
		
		if(!PlayerPrefs.HasKey("Level_3"))
		{
			PlayerPrefs.SetInt("Level_3", 0);
		}
		
		if(!PlayerPrefs.HasKey("Level_4"))
		{
			PlayerPrefs.SetInt("Level_4", 0);
		}
		
		if(!PlayerPrefs.HasKey("Level_5"))
		{
			PlayerPrefs.SetInt("Level_5", 0);
		}
		
		if(!PlayerPrefs.HasKey("Level_6"))
		{
			PlayerPrefs.SetInt("Level_6", 0);
		}
		
		if(!PlayerPrefs.HasKey("Level_7"))
		{
			PlayerPrefs.SetInt("Level_7", 0);
		}
		
		if(!PlayerPrefs.HasKey("Level_8"))
		{
			PlayerPrefs.SetInt("Level_8", 0);
		}
		
		if(!PlayerPrefs.HasKey("Level_9"))
		{
			PlayerPrefs.SetInt("Level_9", 0);
		}
		
		if(!PlayerPrefs.HasKey("Level_10"))
		{
			PlayerPrefs.SetInt("Level_10", 0);
		}
		
		if(!PlayerPrefs.HasKey("Level_11"))
		{
			PlayerPrefs.SetInt("Level_11", 0);
		}
		
		if(!PlayerPrefs.HasKey("Level_12"))
		{
			PlayerPrefs.SetInt("Level_12", 0);
		}
		
		if(!PlayerPrefs.HasKey("Level_13"))
		{
			PlayerPrefs.SetInt("Level_13", 0);
		}
		
		if(!PlayerPrefs.HasKey("Level_14"))
		{
			PlayerPrefs.SetInt("Level_14", 0);
		}
		
		if(!PlayerPrefs.HasKey("Level_15"))
		{
			PlayerPrefs.SetInt("Level_15", 0);
		}
		
		if(!PlayerPrefs.HasKey("Level_16"))
		{
			PlayerPrefs.SetInt("Level_16", 0);
		}
		
		if(!PlayerPrefs.HasKey("Level_17"))
		{
			PlayerPrefs.SetInt("Level_17", 0);
		}
		
		if(!PlayerPrefs.HasKey("Level_18"))
		{
			PlayerPrefs.SetInt("Level_18", 0);
		}
		
		if(!PlayerPrefs.HasKey("Level_19"))
		{
			PlayerPrefs.SetInt("Level_19", 0);
		}
		
		if(!PlayerPrefs.HasKey("Level_20"))
		{
			PlayerPrefs.SetInt("Level_20", 0);
		}
		
		if(!PlayerPrefs.HasKey("Level_21"))
		{
			PlayerPrefs.SetInt("Level_21", 0);
		}
		
		if(!PlayerPrefs.HasKey("Level_22"))
		{
			PlayerPrefs.SetInt("Level_22", 0);
		}
		
		if(!PlayerPrefs.HasKey("Level_23"))
		{
			PlayerPrefs.SetInt("Level_23", 0);
		}
		
		if(!PlayerPrefs.HasKey("Level_24"))
		{
			PlayerPrefs.SetInt("Level_24", 0);
		}
		
		if(!PlayerPrefs.HasKey("Level_25"))
		{
			PlayerPrefs.SetInt("Level_25", 0);
		}

		// Keys 26 to 60 repeat the same pattern; there is no loop, so each new level needs another
		// block with the next number.
		if (!PlayerPrefs.HasKey("Level_26"))
		{
			PlayerPrefs.SetInt("Level_26", 0);
		}

		if (!PlayerPrefs.HasKey("Level_27"))
		{
			PlayerPrefs.SetInt("Level_27", 0);
		}

		if (!PlayerPrefs.HasKey("Level_28"))
		{
			PlayerPrefs.SetInt("Level_28", 0);
		}

		if (!PlayerPrefs.HasKey("Level_29"))
		{
			PlayerPrefs.SetInt("Level_29", 0);
		}

		if (!PlayerPrefs.HasKey("Level_30"))
		{
			PlayerPrefs.SetInt("Level_30", 0);
		}

		if (!PlayerPrefs.HasKey("Level_31"))
		{
			PlayerPrefs.SetInt("Level_31", 0);
		}

		if (!PlayerPrefs.HasKey("Level_32"))
		{
			PlayerPrefs.SetInt("Level_32", 0);
		}

		if (!PlayerPrefs.HasKey("Level_33"))
		{
			PlayerPrefs.SetInt("Level_33", 0);
		}

		if (!PlayerPrefs.HasKey("Level_34"))
		{
			PlayerPrefs.SetInt("Level_34", 0);
		}

		if (!PlayerPrefs.HasKey("Level_35"))
		{
			PlayerPrefs.SetInt("Level_35", 0);
		}

		if (!PlayerPrefs.HasKey("Level_36"))
		{
			PlayerPrefs.SetInt("Level_36", 0);
		}

		if (!PlayerPrefs.HasKey("Level_37"))
		{
			PlayerPrefs.SetInt("Level_37", 0);
		}

		if (!PlayerPrefs.HasKey("Level_38"))
		{
			PlayerPrefs.SetInt("Level_38", 0);
		}

		if (!PlayerPrefs.HasKey("Level_39"))
		{
			PlayerPrefs.SetInt("Level_39", 0);
		}

		if (!PlayerPrefs.HasKey("Level_40"))
		{
			PlayerPrefs.SetInt("Level_40", 0);
		}

		if (!PlayerPrefs.HasKey("Level_41"))
		{
			PlayerPrefs.SetInt("Level_41", 0);
		}

		if (!PlayerPrefs.HasKey("Level_42"))
		{
			PlayerPrefs.SetInt("Level_42", 0);
		}

		if (!PlayerPrefs.HasKey("Level_43"))
		{
			PlayerPrefs.SetInt("Level_43", 0);
		}

		if (!PlayerPrefs.HasKey("Level_44"))
		{
			PlayerPrefs.SetInt("Level_44", 0);
		}

		if (!PlayerPrefs.HasKey("Level_45"))
		{
			PlayerPrefs.SetInt("Level_45", 0);
		}

		if (!PlayerPrefs.HasKey("Level_46"))
		{
			PlayerPrefs.SetInt("Level_46", 0);
		}

		if (!PlayerPrefs.HasKey("Level_47"))
		{
			PlayerPrefs.SetInt("Level_47", 0);
		}

		if (!PlayerPrefs.HasKey("Level_48"))
		{
			PlayerPrefs.SetInt("Level_48", 0);
		}

		if (!PlayerPrefs.HasKey("Level_49"))
		{
			PlayerPrefs.SetInt("Level_49", 0);
		}

		if (!PlayerPrefs.HasKey("Level_50"))
		{
			PlayerPrefs.SetInt("Level_50", 0);
		}

		if (!PlayerPrefs.HasKey("Level_51"))
		{
			PlayerPrefs.SetInt("Level_51", 0);
		}

		if (!PlayerPrefs.HasKey("Level_52"))
		{
			PlayerPrefs.SetInt("Level_52", 0);
		}

		if (!PlayerPrefs.HasKey("Level_53"))
		{
			PlayerPrefs.SetInt("Level_53", 0);
		}

		if (!PlayerPrefs.HasKey("Level_54"))
		{
			PlayerPrefs.SetInt("Level_54", 0);
		}

		if (!PlayerPrefs.HasKey("Level_55"))
		{
			PlayerPrefs.SetInt("Level_55", 0);
		}

		if (!PlayerPrefs.HasKey("Level_56"))
		{
			PlayerPrefs.SetInt("Level_56", 0);
		}

		if (!PlayerPrefs.HasKey("Level_57"))
		{
			PlayerPrefs.SetInt("Level_57", 0);
		}

		if (!PlayerPrefs.HasKey("Level_58"))
		{
			PlayerPrefs.SetInt("Level_58", 0);
		}

		if (!PlayerPrefs.HasKey("Level_59"))
		{
			PlayerPrefs.SetInt("Level_59", 0);
		}

		if (!PlayerPrefs.HasKey("Level_60"))
		{
			// There is no PlayerPrefs.Save call here; Unity writes preferences to disk when the
			// application quits.
			PlayerPrefs.SetInt("Level_60", 0);
		}


	}
}
