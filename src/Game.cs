using UnityEngine;

/// <summary>
/// Menu flow. Progress lives in static int flags shared by every instance and kept across scene
/// reloads; SaveSystem stores them between runs.
/// </summary>
public class Game : MonoBehaviour
{
    public GameObject MainPanel; //Основное-основное окошко
    public GameObject MainBttns; //Основные кнопки
    public GameObject ChaptersPanel; //Открытие глав
    public GameObject WarnPanel; //Предупреждение, это сообщение должны будут прочитать каждый пользователь и игроку будет  предлага
    public GameObject ProloguePanel; //ПРОЛОГ
    public GameObject Part1Panel; //Первая часть Первой главы
    public GameObject Part2Panel; //Вторая часть Второй главы
    public GameObject Part3Panel;
    public GameObject ActivatePartsBttn;
    public GameObject FirstSms;
    public GameObject PROLOGUETEXT;
    public GameObject AudioPart1;
    public GameObject AudioPart2;
    public GameObject AudioPart3;
    public GameObject SettingPanel;
    public GameObject PrologueEnd;
    public static int startGame = 0;
    public static int qqq = 0;
    public static int startSms = 0;
    public static int startGameTwo = 0;
    public static int prologueid = 0;
    public static int part1 = 0;
    public static int part2 = 0;
    public static int part3 = 0;
    public static int BUYPARTS = 0;
    public static int OnAudioPart1 = 0;
    public static int OnAudioPart2 = 0;
    public static int OnAudioPart3 = 0;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The parts button follows prologueid every frame, so finishing the prologue shows it
        // without another call.
        if (prologueid == 0) ActivatePartsBttn.SetActive(false);
        if (prologueid == 1) ActivatePartsBttn.SetActive(true);
    }

    public void open_ChaptersPanel() //Кнопка с открытием панели с выбором части
    {
        MainBttns.SetActive(false);
        ChaptersPanel.SetActive(true);
    }

    public void open_MainBttns() //Кнопка с возвращением на главный экран, не путать с кнопкой ИГРАТЬ
    {
        ChaptersPanel.SetActive(false);
        SettingPanel.SetActive(false);
        MainBttns.SetActive(true);
    }

    public void open_SettingPanel()
    {
        SettingPanel.SetActive(true);
        MainBttns.SetActive(false);
    }

    public void rating()
    {
        Application.OpenURL("market://details?id=com.example.lostlife");
    }

    /// <summary>
    /// Warning only appears on a fresh start: nothing continued, prologue at stage 0 and not
    /// finished.
    /// </summary>
    public void open_WarnPanel() //Кнопка с открытием панели предупреждений
        {
        if (startGame == 0)
        {
            if (Prologue.stage == 0)
            {
                if (prologueid == 0)
                {
                    WarnPanel.SetActive(true);
                }

            }
        }
    }

    /// <summary>
    /// First branch needs Continue to have set startGame first; startGameTwo blocks a second
    /// opening after OffMainPanel runs.
    /// </summary>
    public void open_ProloguePanel()
        {
        if (startGame == 1)
        {
            if (startGameTwo == 0)
            {
                if (Prologue.stage == 0)
                {
                    if (prologueid == 0)
                    {
                        ProloguePanel.SetActive(true);
                        Invoke("OffMainPanel", 3.0f);
                    }
                }
            }
        }

        // After the prologue without the purchase, briefly flashes the prologue end panel for one
        // second instead.
        if (Prologue.stage == 1)
            if (prologueid == 1)
                if (BUYPARTS == 0)
                {
                    PrologueEnd.SetActive(true);
                    Invoke("OffPrologueEnd", 1.0f);
                }
    }

    /// <summary>
    /// Parts open strictly in order: each needs the prologue done, all earlier parts done, its own
    /// flag still 0, and BUYPARTS set.
    /// </summary>
    public void open_Part1Panel()
    {
        if (prologueid == 1)
            if (part1 == 0)
                if (BUYPARTS == 1)
                {
                    Part1Panel.SetActive(true);
                    // OffMainPanel runs 3 seconds later, after the panel is shown; the same
                    // delayed call serves the prologue and every part.
                    Invoke("OffMainPanel", 3.0f);
                }
    }

    public void open_Part2Panel()
    {
        if (prologueid == 1)
            if (part1 == 1)
                if (part2 == 0)
                    if (BUYPARTS == 1)
                    {
                        Part2Panel.SetActive(true);
                        Invoke("OffMainPanel", 3.0f);
                    }
    }

    public void open_Part3Panel()
    {
        if (prologueid == 1)
            if (part1 == 1)
                if (part2 == 1)
                    if (part3 == 0)
                        if (BUYPARTS == 1)
                        {
                            Part3Panel.SetActive(true);
                            Invoke("OffMainPanel", 3.0f);
                        }
    }

    public void OffPrologueEnd()
    {
        PrologueEnd.SetActive(false);
    }

    /// <summary>
    /// Only sets the static flag; nothing here ties it to a store purchase.
    /// </summary>
    public void BuyPartsMethod()
    {
        BUYPARTS = 1;
    }

    public void Continue() //Кнопка быстрого входа в игру по любой удобной причине
    {
        startGame = 1;
    }

    /// <summary>
    /// "Yes" to resetting progress: everything SaveSystem stores for the story, and the per-run flags
    /// beside it, go back to a new game's values. Purchases (BUYPARTS, Prologue.noads) are kept.
    /// </summary>
    public void YesResetProgress()
    {
        startGame = 0;
        qqq = 0;
        startSms = 0;
        startGameTwo = 0;
        prologueid = 0;
        part1 = 0;
        part2 = 0;
        part3 = 0;
        OnAudioPart1 = 0;
        OnAudioPart2 = 0;
        OnAudioPart3 = 0;

        Prologue.Page = 1;
        Prologue.Number = 0;
        Prologue.question = 0;
        Prologue.stage = 0;
        Prologue.stageQ = 0;
        Prologue.Change = 0;
        Prologue.idChange = 0;
        Prologue.IdOn = 0;
        Prologue.dreams = 0;
        Prologue.clicks = 0;
        Prologue.IDsms = 1;
        Prologue.clickAwake = 0;
        Prologue.needClickAwake = 70;
        Prologue.deadParent = 1;

        PartOne.IDsmsP1 = 1;
        PartOne.startSmsP1 = 0;
        PartOne.PageP1 = 0;
        PartOne.NumberP1 = 0;
        PartOne.questionP1 = 0;
        PartOne.ChangeP1 = 0;
        PartOne.idChangeP1 = 0;
        PartOne.stageP1 = 0;
        PartOne.stageQP1 = 0;
        PartOne.IdOnP1 = 0;
        PartOne.eatPill = 0;

        PartTwo.IDsmsP2 = 1;
        PartTwo.startSmsP2 = 0;
        PartTwo.PageP2 = 0;
        PartTwo.NumberP2 = 0;
        PartTwo.questionP2 = 0;
        PartTwo.ChangeP2 = 0;
        PartTwo.idChangeP2 = 0;
        PartTwo.stageP2 = 0;
        PartTwo.stageQP2 = 0;
        PartTwo.HitHarry = 0;
        PartTwo.endpart2 = 0;

        PartThree.startSmsP3 = 0;
        PartThree.PageP3 = 0;
        PartThree.NumberP3 = 0;
        PartThree.stageP3 = 0;
        PartThree.stageQP3 = 0;
        PartThree.IdOnP3 = 0;
        PartThree.endpart3 = 0;
    }

    /// <summary>
    /// Runs for the prologue and every part, so each branch checks the same flags as the matching
    /// open method to act only on the part being started.
    /// </summary>
    public void OffMainPanel()
    {
        MainPanel.SetActive(false);

        if (qqq == 1)
            startSms = 1;
        // First run only: qqq marks that the prologue's first message has been shown, so later
        // runs set startSms instead.
        if (qqq == 0)
        {
            FirstSms.SetActive(true);
            PROLOGUETEXT.SetActive(true);
            Prologue.Number++;
            qqq = 1;
            startGameTwo = 1;
        }

        //P A R T   O N E
        if (prologueid == 1)
            if (part1 == 0)
                if (BUYPARTS == 1)
                {
                    // PageP1 guards NumberP1 so it advances once even if this runs again.
                    if (PartOne.PageP1 == 0)
                    {
                        PartOne.NumberP1++;
                        PartOne.PageP1 = 1;
                    }
                    PartOne.startSmsP1 = 1;
                    OnAudioPart1 = 1;
                }

        //P A R T   T W O
        if (prologueid == 1)
            if (part1 == 1)
                if (part2 == 0)
                    if (BUYPARTS == 1)
                    {
                        if (PartTwo.PageP2 == 0)
                        {
                            PartTwo.NumberP2++;
                            PartTwo.PageP2 = 1;
                        }
                        PartTwo.startSmsP2 = 1;
                        OnAudioPart2 = 1;
                    }

        //P A R T  T H R E E 
        if (prologueid == 1)
            if (part1 == 1)
                if (part2 == 1)
                    if (part3 == 0)
                        if (BUYPARTS == 1)
                        {
                            if (PartThree.PageP3 == 0)
                            {
                                PartThree.NumberP3++;
                                PartThree.PageP3 = 1;
                            }
                            PartThree.startSmsP3 = 1;
                            OnAudioPart3 = 1;
                        }
    }
}
