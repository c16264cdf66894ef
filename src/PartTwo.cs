using UnityEngine;

/// <summary>
/// Chapter two's progress, read and written by Game and SaveSystem like PartOne's and PartThree's.
/// The chapter's story is not among these scripts.
/// </summary>
public class PartTwo : MonoBehaviour
{
    public static int IDsmsP2 = 1, startSmsP2 = 0, PageP2 = 0, NumberP2 = 0, questionP2 = 0, ChangeP2 = 0, idChangeP2 = 0, stageP2 = 0, stageQP2 = 0, HitHarry = 0, endpart2 = 0;
}
