/*
 * Keeps the game's progress counters across runs through PlayerPrefs. Save is a flat serializable
 * record of integers. SaveSystem holds one instance of it. In Awake, if a stored copy exists, it
 * fills the static fields of Game, Prologue, PartOne, PartTwo and PartThree from that copy. When
 * the app is paused, resumed or quit, it copies those statics back into the record and writes it
 * as JSON under the single key "Save".
 */
using UnityEngine;

[System.Serializable]
public class Save
{
	public int startGame;
	public int qqq;
	public int startGameTwo;
	
	/// <summary>
	/// Nonzero starting values such as Page 1 and needClickAwake 70 hold only in a fresh Save.
	/// Awake does not copy them to the statics when no stored key exists.
	/// </summary>
	public int Page = 1;
	public int Number;
	public int question;
	public int stage = 1;
	public int stageQ;
	public int Change;
	public int idChange;
	public int needClickAwake = 70;
	public int dreams;
	public int clickAwake;
	public int prologueid = 1;
	
	public int part1;
	public int part2;
	public int part3;
	public int BUYPARTS;
    
	public int PageP1;
	public int NumberP1;
	public int questionP1;
	public int ChangeP1;
	public int idChangeP1;
	public int IDsms = 1;

	public int stageP1;
	public int stageQP1;
	public int IDsmsP1 = 1;
    
	public int PageP2;
	public int NumberP2;
	public int questionP2;
	public int ChangeP2;
	public int idChangeP2;
	public int stageP2;
	public int stageQP2;
	public int eatPill;
	public int deadParent;
	public int clicks;
	public int HitHarry;
	public int endpart2;
	public int noads;
	public int IDsmsP2 = 1;
    
	public int PageP3;
	public int NumberP3;
	public int stageP3;
	public int stageQP3;
	public int IdOnP3;
	public int endpart3;
}

public class SaveSystem : MonoBehaviour
{
	/// <summary>
	/// A single snapshot reused by every load and save. Each write overwrites all of its fields
	/// from the statics, so nothing in it outlives the next write.
	/// </summary>
	public Save sv = new Save();
	
	void Start () 
	{
		
	}

	public void Awake() 
	{
		// On a first run the key is absent and this block is skipped. Every static then keeps its
		// own initial value, and sv stays a fresh Save.
		if(PlayerPrefs.HasKey("Save")) 
		{
			// The stored string replaces sv as a whole. Its values are then pushed into the
			// statics that the story scripts read.
			sv = JsonUtility.FromJson<Save>(PlayerPrefs.GetString("Save"));

			// Restoring here in Awake puts saved progress in place before any Start runs. The
			// order relative to other scripts' Awake methods is not fixed.
			Game.startGame = sv.startGame;
			Game.startGameTwo = sv.startGameTwo;
			Game.qqq = sv.qqq;
			Prologue.Page = sv.Page;
			Prologue.Number = sv.Number;
			Prologue.question = sv.question;
			Prologue.stage = sv.stage;
			Prologue.stageQ = sv.stageQ;
			Prologue.Change = sv.Change;
			Prologue.idChange = sv.idChange;
			Prologue.clickAwake = sv.clickAwake;
			Prologue.needClickAwake = sv.needClickAwake;
			Prologue.dreams = sv.dreams;
			Game.prologueid = sv.prologueid;
			Prologue.noads = sv.noads;
			Prologue.IDsms = sv.IDsms;
      
        
			Game.part1 = sv.part1;
			Game.part2 = sv.part2;
			Game.part3 = sv.part3;
			Game.BUYPARTS = sv.BUYPARTS;
			PartOne.PageP1 = sv.PageP1;
			PartOne.NumberP1 = sv.NumberP1;
			PartOne.questionP1 = sv.questionP1;
			PartOne.ChangeP1 = sv.ChangeP1;
			PartOne.idChangeP1 = sv.idChangeP1;
			PartOne.stageP1 = sv.stageP1; 
			PartOne.stageQP1 = sv.stageQP1;
			PartOne.eatPill = sv.eatPill;
			PartOne.IDsmsP1 = sv.IDsmsP1;
       
       
			PartTwo.PageP2 = sv.PageP2;
			PartTwo.NumberP2 = sv.NumberP2;
			PartTwo.questionP2 = sv.questionP2;
			PartTwo.ChangeP2 = sv.ChangeP2;
			PartTwo.idChangeP2 = sv.idChangeP2;
			PartTwo.stageP2 = sv.stageP2;
			PartTwo.stageQP2 = sv.stageQP2;
			// deadParent and clicks belong to Prologue, although Save stores them beside the
			// second-part fields.
			Prologue.deadParent = sv.deadParent;
			Prologue.clicks = sv.clicks;
			PartTwo.HitHarry = sv.HitHarry;
			PartTwo.endpart2 = sv.endpart2;
			PartTwo.IDsmsP2 = sv.IDsmsP2;
        
			PartThree.PageP3 = sv.PageP3;
			PartThree.NumberP3 = sv.NumberP3;
			PartThree.stageP3 = sv.stageP3;
			PartThree.stageQP3 = sv.stageQP3; 
			PartThree.IdOnP3 = sv.IdOnP3;
			PartThree.endpart3 = sv.endpart3;
		}
	}

	/// <summary>
	/// The pause flag is never checked, so this writes both when the app goes to the background and
	/// when it comes back. Either way the current statics overwrite the whole stored record.
	/// </summary>
	public void OnApplicationPause(bool pause)
	{
		sv.startGame = Game.startGame;
		sv.startGameTwo = Game.startGameTwo;
		sv.qqq = Game.qqq;
		
		sv.Page = Prologue.Page;
		sv.Number = Prologue.Number;
		sv.question = Prologue.question;
		sv.stage = Prologue.stage;
		sv.stageQ = Prologue.stageQ;
		sv.Change = Prologue.Change;
		sv.idChange = Prologue.idChange;
		sv.clickAwake = Prologue.clickAwake;
		sv.needClickAwake = Prologue.needClickAwake;
		sv.dreams = Prologue.dreams;
		sv.prologueid = Game.prologueid;
		
		sv.part1 = Game.part1;
		sv.part2 = Game.part2;
		sv.part3 = Game.part3;
		sv.BUYPARTS = Game.BUYPARTS;
		sv.PageP1 = PartOne.PageP1;
		sv.NumberP1 = PartOne.NumberP1;
		sv.questionP1 = PartOne.questionP1;
		sv.ChangeP1 = PartOne.ChangeP1;
		sv.idChangeP1 = PartOne.idChangeP1;
		sv.stageP1 = PartOne.stageP1; 
		sv.stageQP1 = PartOne.stageQP1;
		sv.PageP2 = PartTwo.PageP2;
		sv.NumberP2 = PartTwo.NumberP2;
		sv.questionP2 = PartTwo.questionP2;
		sv.ChangeP2 = PartTwo.ChangeP2;
		sv.idChangeP2 = PartTwo.idChangeP2;
		sv.stageP2 = PartTwo.stageP2;
		sv.stageQP2 = PartTwo.stageQP2;
		sv.eatPill = PartOne.eatPill;
		sv.deadParent = Prologue.deadParent;
		sv.clicks = Prologue.clicks;
		sv.HitHarry = PartTwo.HitHarry;
		sv.endpart2 = PartTwo.endpart2;
		sv.noads = Prologue.noads;
		sv.IDsms = Prologue.IDsms;
		sv.IDsmsP1 = PartOne.IDsmsP1;
		sv.IDsmsP2 = PartTwo.IDsmsP2;
		
		sv.PageP3 = PartThree.PageP3;
		sv.NumberP3 = PartThree.NumberP3;
		sv.stageP3 = PartThree.stageP3;
		sv.stageQP3 = PartThree.stageQP3; 
		sv.IdOnP3 = PartThree.IdOnP3;
		sv.endpart3 = PartThree.endpart3;
		
		// Overwrites the value under the same key that Awake reads.
		PlayerPrefs.SetString("Save", JsonUtility.ToJson(sv));
	}

	/// <summary>
	/// Repeats the copy from OnApplicationPause field for field. A field added to Save has to be
	/// handled here, in OnApplicationPause and in Awake. Otherwise it is either never restored or
	/// saved with whatever sv last held.
	/// </summary>
	public void OnApplicationQuit()
	{
		sv.startGame = Game.startGame;
		sv.startGameTwo = Game.startGameTwo;
		sv.qqq = Game.qqq;
		
		sv.Page = Prologue.Page;
		sv.Number = Prologue.Number;
		sv.question = Prologue.question;
		sv.stage = Prologue.stage;
		sv.stageQ = Prologue.stageQ;
		sv.Change = Prologue.Change;
		sv.idChange = Prologue.idChange;
		sv.clickAwake = Prologue.clickAwake;
		sv.needClickAwake = Prologue.needClickAwake;
		sv.dreams = Prologue.dreams;
		sv.prologueid = Game.prologueid;
		
		sv.part1 = Game.part1;
		sv.part2 = Game.part2;
		sv.part3 = Game.part3;
		sv.BUYPARTS = Game.BUYPARTS;
		sv.PageP1 = PartOne.PageP1;
		sv.NumberP1 = PartOne.NumberP1;
		sv.questionP1 = PartOne.questionP1;
		sv.ChangeP1 = PartOne.ChangeP1;
		sv.idChangeP1 = PartOne.idChangeP1;
		sv.stageP1 = PartOne.stageP1; 
		sv.stageQP1 = PartOne.stageQP1;
		sv.PageP2 = PartTwo.PageP2;
		sv.NumberP2 = PartTwo.NumberP2;
		sv.questionP2 = PartTwo.questionP2;
		sv.ChangeP2 = PartTwo.ChangeP2;
		sv.idChangeP2 = PartTwo.idChangeP2;
		sv.stageP2 = PartTwo.stageP2;
		sv.stageQP2 = PartTwo.stageQP2;
		sv.eatPill = PartOne.eatPill;
		sv.deadParent = Prologue.deadParent;
		sv.clicks = Prologue.clicks;
		sv.HitHarry = PartTwo.HitHarry;
		sv.endpart2 = PartTwo.endpart2;
		sv.noads = Prologue.noads;
		sv.IDsms = Prologue.IDsms;
		sv.IDsmsP1 = PartOne.IDsmsP1;
		sv.IDsmsP2 = PartTwo.IDsmsP2;
		
		sv.PageP3 = PartThree.PageP3;
		sv.NumberP3 = PartThree.NumberP3;
		sv.stageP3 = PartThree.stageP3;
		sv.stageQP3 = PartThree.stageQP3; 
		sv.IdOnP3 = PartThree.IdOnP3;
		sv.endpart3 = PartThree.endpart3;
		
		PlayerPrefs.SetString("Save", JsonUtility.ToJson(sv));
	}
	
}
