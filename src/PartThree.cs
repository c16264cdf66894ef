/*
 * Runs a story chapter as five pages of nine message bubbles each, with the text of every page
 * chosen by Prologue.deadParent. Button handlers such as NEXT, OtherPanelMethod, Questions and
 * AfterOption move shared static counters forward: IDsmsP3 is the bubble within a page and
 * NumberP3 is the running message count. Update polls those counters every frame to fill the texts
 * for PageP3, re-show the bubbles reached so far, switch the background audio and close the
 * chapter at message 46. A page turns through OtherPanel: NEXT on the ninth bubble shows it, and
 * OtherPanelMethod clears the bubbles 1.5 seconds later, advances PageP3 and opens the next first
 * bubble. Update also plays a Unity Ads video at Prologue.clicks 15 and a rewarded video at 30
 * unless Prologue.noads is set.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class PartThree : MonoBehaviour
{

    /// <summary>
    /// The counters are static, so every instance and any class that reads PartThree.X share one
    /// copy. IDsmsP3 runs 1–9 for the visible bubble on a page, is 0 between pages and 10 during a
    /// question. NumberP3 counts chapter messages: page p holds messages 9p−8 to 9p. PageP3 picks
    /// the text set. stageP3 stops the end-of-chapter block from running a second time. IdOnP3
    /// enables the bubble re-show blocks for messages 10–45. questionP3 must be 0 for NEXT to act.
    /// </summary>
    public static int IDsmsP3 = 1, startSmsP3 = 0, PageP3 = 0, NumberP3 = 0, questionP3 = 0, ChangeP3 = 0, idChangeP3 = 0, stageP3 = 0, stageQP3 = 0, IdOnP3 = 0, endpart3 = 0;
    /// <summary>
    /// SMS1–SMS9 are the nine bubble slots that are reused on every page. Option1–3 and Consequence
    /// form the question overlay, and OtherPanel is the transition panel shown between pages.
    /// </summary>
    public GameObject SMS1, SMS2, SMS3, SMS4, SMS5, SMS6, SMS7, SMS8, SMS9, Option1, Option2, Option3, Consequence, OtherPanel, MainPanel;
    /// <summary>
    /// Each text matches the bubble or option object of the same number. Update rewrites these
    /// texts every frame from PageP3.
    /// </summary>
    public Text SMS1Text, SMS2Text, SMS3Text, SMS4Text, SMS5Text, SMS6Text, SMS7Text, SMS8Text, SMS9Text, Option1Text, Option2Text, Option3Text, ConsequenceText;
    /// <summary>
    /// CLICKBTTN is the advance button whose Button component gets disabled at chapter end and
    /// re-enabled by the Delay methods. The two audio objects are toggled as a pair by Update.
    /// </summary>
    public GameObject EndofsummerAudio, BurialGroundAudio, CLICKBTTN, PartThreePanel, Part3End, BackMainPanelBttn;

    void Start()
    {

    }
    /// <summary>
    /// Holds no state of its own. Every frame it reacts to the static counters that the button
    /// handlers change, so a counter set from elsewhere takes effect on the next frame. The blocks
    /// are independent ifs, so more than one can act in the same frame.
    /// </summary>
    void Update()

    {
        // startSmsP3 acts as a one-shot request. Clearing it here means the first bubble opens
        // once per request, and the counter is reset to bubble 1 so NEXT continues from SMS1.
        if (startSmsP3 == 1)
        {
            IDsmsP3 = 1;
            startSmsP3 = 0;
            SMS1.SetActive(true);
        }

        // This block calls on every frame while the counter sits at 15. The result callback moves
        // it to 16 only on Finished or Skipped, so a Failed result or an ad that is not ready
        // leads to another attempt on the next frame.
        if (Prologue.clicks == 15 && Prologue.noads == 0)
        {
            AdBeforeClickVideo();
        }

        // At 30 only a finished rewarded video resets the counter, to 0, which restarts the cycle
        // so a plain ad comes again at 15. A skip or failure leaves 30, so the call repeats each
        // frame.
        if (Prologue.clicks == 30 && Prologue.noads == 0)
        {
            AdBeforeClickRewardedVideo();
        }

        // The text sets are keyed by page, and the upper bound is 9 × page. For example, page 1
        // stays filled while NumberP3 ≤ 9. The texts are reassigned every frame, so any edit made
        // elsewhere is overwritten.
        if (PageP3 == 1 && NumberP3 <= 9)
        {
            // deadParent 1 and 2 pick one of two versions of the same scene. Any other value
            // leaves the texts from before unchanged, and this holds on every page.
            if (Prologue.deadParent == 1)
            {
                SMS1Text.text = "После того, как папа покинул мою комнату, он спустился в кухню и увидел маму, стоящую за плитой, готовящую летний салат. Он подошёл к ней и обнял сзади.";
                SMS2Text.text = "– Ммм, дорогая, какая вкуснотища. Жаль, что я не успею отведать твоё искусство. Мне пора идти. Босс с меня пол шкуры снимет, если я не приеду этой ночью на работу. К тому же сынишка отказался от моего предложения остаться сегодня с ним.";
                SMS3Text.text = "– Дорогой, ты только недавно приехал. Твой босс что, не знает, что у тебя семья, и тебе нужно поспать хотя бы 5-6 часов перед очередной работы? Нет, звони, говори, что не приедешь и оставайся дома. Тем более что нам нужно поговорить.";
                SMS4Text.text = "– Послушай, это очень важно. Если я успею выполнить заказ до конца этой недели, мне обещают прибавку к жалованью. Утром приеду… ну или днём, и мы обязательно обо всём поговорим. – Папа поцеловал маму. Она ответила ему на его поцелуй.";
                SMS5Text.text = "– Я уже закончила салат. Давай я тебе хотя бы его с собой наложу. Покушаешь на работе. Только босса не угощай, он не заслужил. – Мама улыбнулась. Папа всегда был в восторге от её обоняния.";
                SMS6Text.text = "Папа ответил утвердительно. Взяв с собой контейнер с салатом, он пожелал маме спокойной ночи и направился в гараж.";
                SMS7Text.text = "Семейный автомобиль был чёрного цвета. Папа твёрдо выступал за то, чтобы приобрести автомобиль именно такой раскраски. Мама не смогла противостоять его желанию.";
                SMS8Text.text = "Папа всегда твёрд в своих убеждениях, а мама, в свою очередь, уважала его мнение, потому была не против устоявшегося патриархата в нашем институте семьи.";
                SMS9Text.text = "Сев в автомобиль, папа вспомнил, что в последнее время двигатель вёл себя не хорошо. Но он рассчитывал на его хорошее поведение, ведь сегодня за целый день он его не подвёл, а место работы располагалось сравнительно недалеко.";

            }
            if (Prologue.deadParent == 2)
            {
                SMS1Text.text = "Мама не брала с собой никаких вещей, за исключением сумки, которая содержала в себе классическую женскую атрибутику: помада, ключи от дома и автомобиля, пилочка для ногтей, удостоверение личности, водительские права, тушь и ещё кое-что из косметики.";
                SMS2Text.text = "Курица была готова и стояла в холодильнике, поэтому она не волновалась чем наша семья будет питаться утром на завтрак.";
                SMS3Text.text = "Надевая на себя лёгкую кофточку, так как ночь обещала быть прохладной, не смотря на летнее время года, она вспомнила, что что-то хотела сделать перед уходом.";
                SMS4Text.text = "Вспомнив, мама пришла в кухню, взяв ручку и листок, написала записку следующего содержания, после чего наклеила её на дверцу холодильника.";
                SMS5Text.text = "В записке говорилось: Дорогие мои. Приеду днём. Курочка в холодильнике. Не скучайте. Люблю вас.";
                SMS6Text.text = "Покрасовавшись на своё творение и почерк, которым она так гордилась, мама покинула кухню и направилась в гараж.";
                SMS7Text.text = "Семейный автомобиль был чёрного цвета. Папа твёрдо выступал за то, чтобы приобрести автомобиль именно такой раскраски. Мама не смогла противостоять его желанию.";
                SMS8Text.text = "Папа всегда твёрд в своих убеждениях, а мама, в свою очередь, уважала его мнение, потому была не против устоявшегося патриархата в нашем институте семьи.";
                SMS9Text.text = "Сев в автомобиль, мама вспомнила, что в последнее время двигатель вёл себя не хорошо. Эта мысль не особо тревожила её, тем более что дом подруги находился всего в 10 минутах езды. Ничего не случится.";
            }
        }

        // Page 2 covers messages 10–18. OtherPanelMethod sets PageP3 to 2 when NumberP3 is 9.
        if (PageP3 == 2 && NumberP3 <= 18)
        {
            if (Prologue.deadParent == 1)
            {
                SMS1Text.text = "Выехав с гаража и закрыв его, папа обнаружил что сосед, Мистер Грэхем, в столь позднее время стоит на крыльце своего дома и рассматривает свою клумбу. Возможно, на предмет вредителей.";
                SMS2Text.text = "Открыв боковое зеркало автомобиля, заглушив двигатель, и не выходя из автомобиля, папа спросил:";
                SMS3Text.text = "– Доброй ночи, Мистер Грэхем. А вам что не спится в столь позднее время? – папа помахал соседу рукой.";
                SMS4Text.text = "– Доброй ночи, доброй. Думаю, за посадку каких цветов взяться завтра: Монарду или Лапчатку. Что скажете? Какой бы вы предпочли?";
                SMS5Text.text = "– Простите, Мистер Грэхем. Я совершенно не разбираюсь в клубных цветах, как и моя жена. В этом деле вам стоит довериться собственному вкусу. Он у вас широк, я уверен.";
                SMS6Text.text = "– Ну что ж, ну что ж… тогда остановлюсь на Лапчатке, к тому же бутончиков будет больше, по сравнению с … - Мистер Грэхем вдруг задумался и повернулся в папину сторону.";
                SMS7Text.text = "– Совершенно верно, время позднее. Любопытно, куда вы собрались? Уж надеюсь, не к любовнице. – Мистер Грэхем невзначай усмехнулся над своей шуткой, сопровождая её дружелюбной улыбкой.";
                SMS8Text.text = "– Нет-нет, что вы. Я верен своей супруге, супруга верна нам. Это принцип, который мы принимаем без наивной непосредственности. Босс обещает прибавку к жалованью. Сами понимаете, нужно уложиться в сроки.";
                SMS9Text.text = "– Надеюсь, вы их предупредили? Ночью бывает опасно куда-то добираться, даже на автомобиле. Мало ли, по дороге остановитесь и подберёте попутчика, а он может оказаться кем угодно. Босс не подводит вас?";
            }
            if (Prologue.deadParent == 2)
            {
                SMS1Text.text = "Выехав с гаража и закрыв его, мама обнаружила что сосед, Мистер Грэхем, в столь позднее время стоит на крыльце своего дома и рассматривает свою клумбу. Возможно, на предмет вредителей.";
                SMS2Text.text = "Открыв боковое зеркало автомобиля, заглушив двигатель, и не выходя из автомобиля, мама спросила:";
                SMS3Text.text = "– Доброй ночи, Мистер Грэхем. Почему не спите в такой поздний час? – мама улыбнулась соседу.";
                SMS4Text.text = "– Доброй ночи, доброй. Думаю, какие цветы посадить завтра: Монарду или Лапчатку. Что скажете? Какой бы вы предпочли?";
                SMS5Text.text = "– Простите, Мистер Грэхем. Я совершенно не разбираюсь в клубных цветах. В этом деле вам стоит довериться собственной интуицией.";
                SMS6Text.text = "– Ну что ж, ну что ж… тогда остановлюсь на Лапчатке, к тому же цветков будет больше, по сравнению с … - Мистер Грэхем вдруг задумался и повернулся в мамину сторону.";
                SMS7Text.text = "– Совершенно верно, время позднее. Любопытно, куда вы собрались? Уж не думаю, что в магазин за молоком. – Мистер Грэхем невзначай усмехнулся над своей шуткой, сопровождая её дружелюбной улыбкой.";
                SMS8Text.text = "– Нет-нет, что вы. Хотя молоко весьма полезно на сон грядущий. Но я к подружке, давно у неё не ночевала. Проведём время вместе. А сын с мужем уже спят.";
                SMS9Text.text = "– Надеюсь, вы их предупредили? Ночью бывает опасно разгуливать, даже на автомобиле. Мало ли, по дороге остановитесь и подберёте попутчика, а он может оказаться кем угодно. Подруга живёт далеко от вас?";
            }
        }

        // Page 3 covers messages 19–27.
        if (PageP3 == 3 && NumberP3 <= 27)
        {
            if (Prologue.deadParent == 1)
            {

                SMS1Text.text = "– Мой босс – честный человек. Готов душу продать за продуктивность сотрудников, мы его уважаем. Не волнуйтесь, всё будет в порядке, Мистер Грэхем. Наш городок тихий, попутчики добропорядочны к тем, кто оказывает им услугу, особенно если она бесплатна.";
                SMS2Text.text = "– Это прекрасно, прекрасно. Но вы не ответили на мой вопрос. – Его лицо стало серьёзным, будто некая информация стала бы для него чем-то особенным.";
                SMS3Text.text = "– Простите, на какой вопрос? – Папа сделал вид, будто не понимает о чём идёт речь в данный момент. Он действительно не понимал.";
                SMS4Text.text = "– Жена с сыном знает о том, что вы уехали на работу? -  На лице Мистера Грэхема не сложно было заметить недовольство. Видно сразу, он не из тех людей что предпочитают повторять вопрос дважды.";
                SMS5Text.text = "– Ааа, простите. Да, конечно, предупредил. Вон, жена даже салатика мне с собой наложила только что приготовленного. Обожаю её. – Папа улыбнулась.";
                SMS6Text.text = "– Вопросов больше нет. – Мистер Грэхем улыбнулся в ответ. – Ну что ж, ну что ж… не смею вас задерживать. А то из-за меня ещё на работу опоздаете. Доброй ночи.";
                SMS7Text.text = "– И вам хорошей ночи. Надеюсь, у вас больше не будет сомнений какие посадить цветы. – Папа закрыл боковое зеркало и зажёг двигатель.";
                SMS8Text.text = "Мистер Грэхем направился ко входной двери своего дома, и, соответственно, зашёл в свой дом. Папа подумал, чем он будет заниматься сейчас? Пора и спать ложиться.";
                SMS9Text.text = "Выезжая на дорогу, папа взглянул на часы, убедиться, что время ещё есть. Ночь была поздняя, уже за полночь. Небо яркое, в звёздах, Луна большая.";
            }

            if (Prologue.deadParent == 2)
            {
                SMS1Text.text = "– Подруга живёт близко, не более 15 минут езды на автомобиле. Не волнуйтесь, всё будет в порядке, Мистер Грэхем, я ни для кого не буду останавливаться по дороге.";
                SMS2Text.text = "– Это прекрасно, прекрасно. Но вы не ответили на мой вопрос. – Его лицо стало серьёзным, будто некая информация стала бы для него чем-то особенным.";
                SMS3Text.text = "– Простите, на какой вопрос? Я ведь сказала, что подруга живёт недалеко.";
                SMS4Text.text = "– Мужа с сыном осведомили о своей ночной поездки? -  На лице Мистера Грэхема не сложно было заметить недовольство. Видно сразу, он не из тех людей, что предпочитают повторять вопрос дважды.";
                SMS5Text.text = "– Ааа, простите, прослушала. Да, конечно, осведомила. Без согласия мужа вряд ли я бы отважилась уехать. Плюс ко всему записка висит на холодильнике. – Мама улыбнулась.";
                SMS6Text.text = "– Вопросов больше нет. – Мистер Грэхем улыбнулся в ответ. – Ну что ж, ну что ж… не смею вас задерживать. Подружка ждёт. Доброй ночи.";
                SMS7Text.text = "– И вам хорошей ночи. Завтра будем любоваться вашими новыми посадками. – Мама закрыла боковое зеркало и зажгла двигатель.";
                SMS8Text.text = "Мистер Грэхем направился ко входной двери своего дома, и, соответственно, зашёл в свой дом. Мама подумала, чем он будет заниматься сейчас? Пора и спать ложиться.";
                SMS9Text.text = "Благодаря последним словам Мистера Грэхема мама вспомнила, что не предупредила подругу о своём визите. Ладно, пусть для неё это будет сюрпризом, подумала мама.";
            }
        }

        // Page 4 covers messages 28–36.
        if (PageP3 == 4 && NumberP3 <= 36)
        {
            if (Prologue.deadParent == 1)
            {
                SMS1Text.text = "По дороге папа включил свою любимую песню Элвиса Пресли. Он был его любимым певцом, именуемым как король рок-н-ролла. Казалось, в этом мире отсутствовал кто-то либо более талантливее Элвиса.";
                SMS2Text.text = "Оставив за собой несколько миль, папа услышала подозрительные звуки. Что-то шумело. Это был двигатель, сделал выводы папа. Только не это, чёрт подери! Остановив автомобиль у обочины, он вышла из машины и подняла передний капот.";
                SMS3Text.text = "Папа хорошо разбирался во внутренностях автомобилей.  Он решил, что много времени на починку уйти не должно, и успеет явиться на работу как раз в срок.";
                SMS4Text.text = "Папа направился к багажнику, чтобы найти соответствующие инструменты и исправить неисправность двигателя.";
                SMS5Text.text = "Достав ящик с инструментами, папа закрыл багажник и пошёл к капоту. Немного поработав с двигателем, он решил, что проблема решена.";
                SMS6Text.text = "Папа закрыл капот, положил на место ящик с инструментами, и попытался завести двигатель. Тот не поддавался. Зараза. Судя по всему, двигатель накрылся. И что делать в такой ситуации?";
                SMS7Text.text = "Папа взглянул на свои часы. Даже если сейчас сесть в рабочий автомобиль и поехать на работу, он уже опоздает при любом раскладе. Нужно попробовать ещё раз, я не могу здесь остаться.";
                SMS8Text.text = "Папа открыл капот, достал инструменты и вновь принялся за починку двигателя. Вдруг ему в голову пришла мысль вызвать механика. На это уйдёт ещё куча времени. А, к чёрту. Отсеяв эту мысль, папа тщетно продолжил копаться в автомобиле.";
                SMS9Text.text = "Издали показались два светлых огня. Папа не обратил на них внимания. Он продолжал свою работу. Даже звук двигателя не заставил его посмотреть вперед. Водитель выключил фары, набрал скорость и направился на стоящий автомобиль отца.";
            }
            if (Prologue.deadParent == 2)
            {
                SMS1Text.text = "По дороге она включила свою любимую песню Джона Леннона. Это был её любимый рок-музыкант. Казалось, в этом мире отсутствовал кто-то либо более талантливее Джона.";
                SMS2Text.text = "Оставив за собой пару миль, мама услышала подозрительные звуки. Что-то шумело. Это был двигатель, сделала выводы мама. Остановив автомобиль у обочины, она вышла из машины и подняла передний капот.";
                SMS3Text.text = "Мама плохо разбиралась во внутренностях автомобилей.  Она решила позвонить в станцию технического обслуживания или мужу.";
                SMS4Text.text = "Мужа будить жаль, он после работы, да и пешком идти сюда за несколько миль займёт весьма приличное количество времени.";
                SMS5Text.text = "Покопавшись в сумочке в поисках мобильного телефона, она обнаружила, что его там нет. Вот чёрт, забыла дома. А тушь для ресниц взять не забыла. И зачем он ей нужен был на ночь глядя.";
                SMS6Text.text = "Не зная что делать, она попыталась сама разобраться в поломке и самостоятельно решить эту проблему. Но, были ещё 2 варианта, на случай если первый даст сбой.";
                SMS7Text.text = "Мама могла пойти пешком обратно домой, или к своей подруге. Это были 2 беспроигрышно одинаковых варианта, поскольку расстояние было примерно одинаковым.  А есть и ещё один: ждать попутки с любой из сторон.";
                SMS8Text.text = "Последний вариант не заставил себя долго ждать. Вдали показались 2 ярких огня. Автомобиль мчался, казалось, со скоростью истребителя. Интересно, что за гонщик в ночное время? Студенты развлекают себя как могут в ночное время.";
                SMS9Text.text = "Мама встала посередине дороги, махая руками, прося о помощи. Водитель автомобиля, казалось, не собирался останавливаться, а как раз наоборот. Он набрал скорости и включил дальний свет. Глаза мамы ослепило вспышкой яркого света.";
            }
        }



        // Page 5 covers messages 37–45, the last page with story text.
        if (PageP3 == 5 && NumberP3 <= 45)
        {
            if (Prologue.deadParent == 1)
            {
                SMS1Text.text = "В последний момент папа поднял голову и смог осознать происходящее. Но было уже слишком поздно, автомобиль был рядом с отцом.";
                SMS2Text.text = "Ночной гонщик врезался в стоящий папин автомобиль. Удар пришёлся в заднюю часть.";
                SMS3Text.text = "Автомобиль ночного гонщика тоже пострадал, но его ущерб не сравнится с ущербом папиного автомобиля. И ущербом самого папы.";
                SMS4Text.text = "Удар был настолько сильным, что автомобиль отбросило на 10 метров вперёд, наехав на моего отца.";
                SMS5Text.text = "Водитель вышел из автомобиля и посмотрел на передний бампер. От него мало что осталось. Задний бампер отцовского автомобиля так же был повреждён.";
                SMS6Text.text = "В салоне сработала подушка безопасности, что оберегла от гибели водителя. Столкновение не нанесло ни единой царапины на лицо водителя.";
                SMS7Text.text = "Позже судебные и медицинские эсперты установили, что смерть отца была мгновенной. Погрешность вероятности того, что он хоть что-то почувствовал, составила чуть менее двух процентов.";
                SMS8Text.text = "Водитель автомобиля достал из кармана пачку сигарет и зажигалку. Прикурив, он сел в автомобиль и холоднокровно тронулся дальше, по своим делам.";
                SMS9Text.text = "В это страшное время я уже спал, не видя совершенно никаких снов. На смену прохладной погоде пришла ветрянная. На улице пошёл дождь.";
            }
            if (Prologue.deadParent == 2)
            {
                SMS1Text.text = "Переехав свою цель, водитель автомобиля сбросил скорость и остановился у обочины. Выключив фары и заживание, он вышел из автомобиля.";
                SMS2Text.text = "Посмотрев на то дело, что натворил, он взглянул на часы, достал телефон и набрал кому-то сообщение.";
                SMS3Text.text = "Подойдя к маминому автомобилю, он забрал ключи и всё содержимое бардачка. Там было-то всего доллар и 20 центов.";
                SMS4Text.text = "Удар по жертве пришёлся не слабым. Водитель в процессе помял капот, разбил левую переднюю фару и заляпал передний бампер.";
                SMS5Text.text = "В салоне сработала подушка безопасности, которая огородила водителя от любого рода травм и царапин.";
                SMS6Text.text = "В этом городе кончина от сбития автомобилем была редкостью. Население было малым, все дороги регулируемы светофором. Каждый житель совестливо соблюдал ПДД.";
                SMS7Text.text = "Позже судебные и медицинские эсперты установили, что смерть мамы была мгновенной. Погрешность вероятности того, что она хоть что-то почувствовала, составила примерно 5 процентов.";
                SMS8Text.text = "Водитель автомобиля достал из кармана пачку сигарет и зажигалку. Прикурив, он сел в автомобиль и холоднокровно тронулся дальше, по своим делам.";
                SMS9Text.text = "В это страшное время я и папа уже спали в моей комнате, не видя совершенно никаких снов. На смену прохладной погоде пришла ветрянная. На улице пошёл дождь.";
            }
        }

        // Page 6 is reached after message 45 and blanks all nine texts. Bubbles shown during the
        // chapter-end transition therefore carry no text.
        if (PageP3 == 6 && NumberP3 <= 54)
        {
            SMS1Text.text = string.Empty;
            SMS2Text.text = string.Empty;
            SMS3Text.text = string.Empty;
            SMS4Text.text = string.Empty;
            SMS5Text.text = string.Empty;
            SMS6Text.text = string.Empty;
            SMS7Text.text = string.Empty;
            SMS8Text.text = string.Empty;
            SMS9Text.text = string.Empty;
        }

        // For messages 1–9 on the first page, the block for message N activates bubbles SMS1 to
        // SMSN. Each block only adds bubbles and never hides one.
        if (NumberP3 == 1 && startSmsP3 == 1)
        {
            SMS1.SetActive(true);
        }
        if (NumberP3 == 2 && startSmsP3 == 1)
        {
            SMS1.SetActive(true);
            SMS2.SetActive(true);
        }
        if (NumberP3 == 3 && startSmsP3 == 1)
        {
            SMS1.SetActive(true);
            SMS2.SetActive(true);
            SMS3.SetActive(true);
        }
        if (NumberP3 == 4 && startSmsP3 == 1)
        {
            SMS1.SetActive(true);
            SMS2.SetActive(true);
            SMS3.SetActive(true);
            SMS4.SetActive(true);
        }
        if (NumberP3 == 5 && startSmsP3 == 1)
        {
            SMS1.SetActive(true);
            SMS2.SetActive(true);
            SMS3.SetActive(true);
            SMS4.SetActive(true);
            SMS5.SetActive(true);
        }
        if (NumberP3 == 6 && startSmsP3 == 1)
        {
            SMS1.SetActive(true);
            SMS2.SetActive(true);
            SMS3.SetActive(true);
            SMS4.SetActive(true);
            SMS5.SetActive(true);
            SMS6.SetActive(true);
        }
        if (NumberP3 == 7 && startSmsP3 == 1)
        {
            SMS1.SetActive(true);
            SMS2.SetActive(true);
            SMS3.SetActive(true);
            SMS4.SetActive(true);
            SMS5.SetActive(true);
            SMS6.SetActive(true);
            SMS7.SetActive(true);
        }
        if (NumberP3 == 8 && startSmsP3 == 1)
        {
            SMS1.SetActive(true);
            SMS2.SetActive(true);
            SMS3.SetActive(true);
            SMS4.SetActive(true);
            SMS5.SetActive(true);
            SMS6.SetActive(true);
            SMS7.SetActive(true);
            SMS8.SetActive(true);
        }
        if (NumberP3 == 9 && startSmsP3 == 1)
        {
            SMS1.SetActive(true);
            SMS2.SetActive(true);
            SMS3.SetActive(true);
            SMS4.SetActive(true);
            SMS5.SetActive(true);
            SMS6.SetActive(true);
            SMS7.SetActive(true);
            SMS8.SetActive(true);
            SMS9.SetActive(true);
        }

        // For messages 10–45 the visible count is (NumberP3 − 1) % 9 + 1. For example, 30 gives 29
        // % 9 + 1 = 3, so SMS1–SMS3 are shown. The blocks run every frame while IdOnP3 is 1, so
        // any bubble of the current page that gets hidden is re-activated until NumberP3 changes.
        if (NumberP3 == 10 || NumberP3 == 19 || NumberP3 == 28 || NumberP3 == 37)
        {
            if (IdOnP3 == 1)
            {
                SMS1.SetActive(true);
            }
        }
        if (NumberP3 == 11 || NumberP3 == 20 || NumberP3 == 29 || NumberP3 == 38)
        {
            if (IdOnP3 == 1)
            {
                SMS1.SetActive(true);
                SMS2.SetActive(true);
            }
        }
        if (NumberP3 == 12 || NumberP3 == 21 || NumberP3 == 30 || NumberP3 == 39)
        {
            if (IdOnP3 == 1)
            {
                SMS1.SetActive(true);
                SMS2.SetActive(true);
                SMS3.SetActive(true);
            }
        }
        if (NumberP3 == 13 || NumberP3 == 22 || NumberP3 == 31 || NumberP3 == 40)
        {
            if (IdOnP3 == 1)
            {
                SMS1.SetActive(true);
                SMS2.SetActive(true);
                SMS3.SetActive(true);
                SMS4.SetActive(true);
            }
        }
        if (NumberP3 == 14 || NumberP3 == 23 || NumberP3 == 32 || NumberP3 == 41)
        {
            if (IdOnP3 == 1)
            {
                SMS1.SetActive(true);
                SMS2.SetActive(true);
                SMS3.SetActive(true);
                SMS4.SetActive(true);
                SMS5.SetActive(true);
            }
        }
        if (NumberP3 == 63 || NumberP3 == 15 || NumberP3 == 24 || NumberP3 == 33 || NumberP3 == 42)
        {
            if (IdOnP3 == 1)
            {
                SMS1.SetActive(true);
                SMS2.SetActive(true);
                SMS3.SetActive(true);
                SMS4.SetActive(true);
                SMS5.SetActive(true);
                SMS6.SetActive(true);
            }
        }
        if (NumberP3 == 16 || NumberP3 == 25 || NumberP3 == 34 || NumberP3 == 43)
        {
            if (IdOnP3 == 1)
            {
                SMS1.SetActive(true);
                SMS2.SetActive(true);
                SMS3.SetActive(true);
                SMS4.SetActive(true);
                SMS5.SetActive(true);
                SMS6.SetActive(true);
                SMS7.SetActive(true);
            }
        }
        if (NumberP3 == 17 || NumberP3 == 26 || NumberP3 == 35 || NumberP3 == 44)
        {
            if (IdOnP3 == 1)
            {
                SMS1.SetActive(true);
                SMS2.SetActive(true);
                SMS3.SetActive(true);
                SMS4.SetActive(true);
                SMS5.SetActive(true);
                SMS6.SetActive(true);
                SMS7.SetActive(true);
                SMS8.SetActive(true);
            }
        }
        if (NumberP3 == 18 || NumberP3 == 27 || NumberP3 == 36 || NumberP3 == 45)
        {
            if (IdOnP3 == 1)
            {
                SMS1.SetActive(true);
                SMS2.SetActive(true);
                SMS3.SetActive(true);
                SMS4.SetActive(true);
                SMS5.SetActive(true);
                SMS6.SetActive(true);
                SMS7.SetActive(true);
                SMS8.SetActive(true);
                SMS9.SetActive(true);
            }
        }

        // Message 46 is one past the 45 chapter messages and ends the chapter; stageP3 = 1 makes
        // this block run once.
        if (NumberP3 == 46 && stageP3 == 0)
        {
            // After message 45, OtherPanelMethod advances NumberP3 to 46. Disabling CLICKBTTN
            // stops further NEXT clicks, and Part3End with the back button replaces the story.
            CLICKBTTN.GetComponent<Button>().interactable = false;
            OtherPanel.SetActive(true);
            Part3End.SetActive(true);
            BackMainPanelBttn.SetActive(true);
            // Setting stageP3 to 1 also makes open_PartThreePanelTwo refuse to reopen the chapter.
            stageP3 = 1;
            IDsmsP3 = 2;

            Game.qqq += 1;
            // Game.part3 = 1 marks the chapter as done. It also blocks the second block of
            // OtherPanelMethod, so the call below only clears bubbles and does not open a new one.
            Game.part3 = 1;
            // NumberP3 is 46 here, so OtherPanelMethod hides the bubbles, options and OtherPanel,
            // sets IDsmsP3 to 0 and changes no page, since 46 is not one of its page thresholds.
            Invoke("OtherPanelMethod", 1.5f);
        }

        // Audio switches only while Game.OnAudioPart3 is 1. The threshold 46 is the same one that
        // ends the chapter, so the story track plays up to message 45 and the second track plays
        // afterwards.
        if (Game.OnAudioPart3 == 1 && NumberP3 <= 45)
        {
            EndofsummerAudio.SetActive(true);
            BurialGroundAudio.SetActive(false);
        }
        if (Game.OnAudioPart3 == 1 && NumberP3 >= 46)
        {
            EndofsummerAudio.SetActive(false);
            BurialGroundAudio.SetActive(true);
        }
    }
    /// <summary>
    /// Re-enables the advance button after it was made non-interactable.
    /// </summary>
    public void Delay65Sec()
    {
        CLICKBTTN.GetComponent<Button>().interactable = true;
    }
    /// <summary>
    /// Restores the advance button and all three option buttons together.
    /// </summary>
    public void Delay5Sec()
    {
        CLICKBTTN.GetComponent<Button>().interactable = true;
        Option1.GetComponent<Button>().interactable = true;
        Option2.GetComponent<Button>().interactable = true;
        Option3.GetComponent<Button>().interactable = true;
    }
    public void Delay3Sec()
    {
        CLICKBTTN.GetComponent<Button>().interactable = true;

    }
    /// <summary>
    /// Returns from the finished chapter to MainPanel and hides every bubble and overlay. It sets
    /// stageP3 and Game.part3 so neither the end block nor open_PartThreePanelTwo can start the
    /// chapter again.
    /// </summary>
    public void BackMainPanel()
    {
        PartThreePanel.SetActive(false);
        Part3End.SetActive(false);
        BackMainPanelBttn.SetActive(false);

        SMS1.SetActive(false);
        SMS2.SetActive(false);
        SMS3.SetActive(false);
        SMS4.SetActive(false);
        SMS5.SetActive(false);
        SMS6.SetActive(false);
        SMS7.SetActive(false);
        SMS8.SetActive(false);
        SMS9.SetActive(false);
        OtherPanel.SetActive(false);
        Option1.SetActive(false);
        Option2.SetActive(false);
        Option3.SetActive(false);
        Consequence.SetActive(false);
        MainPanel.SetActive(true);
        stageP3 = 1;
        Game.prologueid = 1;
        Game.part3 = 1;
    }

    /// <summary>
    /// The branches are checked from 9 down to 1 for a reason: a branch that raises IDsmsP3 would
    /// otherwise match the next check in the same call and reveal several bubbles per click. Each
    /// click shows exactly one new bubble and counts one message and one ad click. If questionP3 is
    /// not 0, or IDsmsP3 is outside 1–9, the click does nothing.
    /// </summary>
    public void NEXT()
    {
        // On the ninth bubble no counter moves. OtherPanel covers the screen and OtherPanelMethod,
        // 1.5 seconds later, turns the page and counts the next message.
        if (IDsmsP3 == 9 && questionP3 == 0)
        {
            OtherPanel.SetActive(true);
            Invoke("OtherPanelMethod", 1.5f);
        }
        // Each step from k to k+1 activates SMS(k+1) and keeps NumberP3 in step with the bubble.
        // For example, IDsmsP3 8 with NumberP3 26 becomes 9 and 27 with SMS9 shown.
        if (IDsmsP3 == 8 && questionP3 == 0)
        {
            IDsmsP3 += 1;
            NumberP3 += 1;
            Prologue.clicks += 1;
            SMS9.SetActive(true);
        }
        if (IDsmsP3 == 7 && questionP3 == 0)
        {
            IDsmsP3 += 1;
            NumberP3 += 1;
            Prologue.clicks += 1;
            SMS8.SetActive(true);
        }
        if (IDsmsP3 == 6 && questionP3 == 0)
        {
            IDsmsP3 += 1;
            NumberP3 += 1;
            Prologue.clicks += 1;
            SMS7.SetActive(true);
        }
        if (IDsmsP3 == 5 && questionP3 == 0)
        {
            IDsmsP3 += 1;
            NumberP3 += 1;
            Prologue.clicks += 1;
            SMS6.SetActive(true);
        }
        if (IDsmsP3 == 4 && questionP3 == 0)
        {
            IDsmsP3 += 1;
            NumberP3 += 1;
            Prologue.clicks += 1;
            SMS5.SetActive(true);
        }
        if (IDsmsP3 == 3 && questionP3 == 0)
        {
            IDsmsP3 += 1;
            NumberP3 += 1;
            Prologue.clicks += 1;
            SMS4.SetActive(true);
        }
        if (IDsmsP3 == 2 && questionP3 == 0)
        {
            IDsmsP3 += 1;
            NumberP3 += 1;
            Prologue.clicks += 1;
            SMS3.SetActive(true);
        }
        // The first branch assigns 2 directly, which has the same effect as the += 1 used in the
        // other branches.
        if (IDsmsP3 == 1 && questionP3 == 0)
        {
            IDsmsP3 = 2;
            NumberP3 += 1;
            Prologue.clicks += 1;
            SMS2.SetActive(true);

        }
    }

    /// <summary>
    /// Runs delayed by Invoke after OtherPanel appears. The first block clears the screen and turns
    /// the page, and the second opens bubble 1 of the new page.
    /// </summary>
    public void OtherPanelMethod()
    {
        // With NumberP3 below 2 the clearing is skipped and IDsmsP3 keeps its value, so the second
        // block runs only if IDsmsP3 was already 0.
        if (NumberP3 >= 2)
        {
            SMS1.SetActive(false);
            SMS2.SetActive(false);
            SMS3.SetActive(false);
            SMS4.SetActive(false);
            SMS5.SetActive(false);
            SMS6.SetActive(false);
            SMS7.SetActive(false);
            SMS8.SetActive(false);
            SMS9.SetActive(false);
            OtherPanel.SetActive(false);
            Option1.SetActive(false);
            Option2.SetActive(false);
            Option3.SetActive(false);
            Consequence.SetActive(false);
            // Setting IDsmsP3 to 0 puts NEXT into a state where no branch matches until the second
            // block below sets bubble 1.
            idChangeP3 = 0;
            ChangeP3 = 0;
            IDsmsP3 = 0;
            // The page advances only when the count sits on a page's last message (9, 18, 27, 36,
            // 45). For any other count the bubbles are cleared but PageP3 stays the same. For
            // example, 45 gives page 6, which blanks the texts.
            if (NumberP3 == 9)
            {
                PageP3 = 2;
            }
            if (NumberP3 == 18)
            {
                PageP3 = 3;
            }
            if (NumberP3 == 27)
            {
                PageP3 = 4;
            }
            if (NumberP3 == 36)
            {
                PageP3 = 5;
            }
            if (NumberP3 == 45)
            {
                PageP3 = 6;
            }
        }

        // Opens bubble 1 of the new page and counts it. For example, 9 becomes 10, which the
        // re-show block in Update then keeps visible. When Game.part3 is 1 after the chapter ends,
        // nothing opens.
        if (IDsmsP3 == 0 && Game.part3 == 0)
        {
            SMS1.SetActive(true);
            IDsmsP3 = 1;
            NumberP3 += 1;
            Prologue.clicks += 1;
        }
    }


    /// <summary>
    /// Switches to a question view that shows only SMS1. The question counts as one message but,
    /// unlike NEXT, adds no ad click.
    /// </summary>
    public void Questions()
    {


        SMS1.SetActive(false);
        SMS2.SetActive(false);
        SMS3.SetActive(false);
        SMS4.SetActive(false);
        SMS5.SetActive(false);
        SMS6.SetActive(false);
        SMS7.SetActive(false);
        SMS8.SetActive(false);
        SMS9.SetActive(false);
        OtherPanel.SetActive(false);
        // No NEXT branch matches 10, so the advance button does nothing until AfterOption resets
        // the counter.
        IDsmsP3 = 10;
        NumberP3 += 1;
        SMS1.SetActive(true);

        // The options appear 1.5 seconds after the question bubble.
        Invoke("Options", 1.5f);
    }

    public void Options()
    {
        Option1.SetActive(true);
        Option2.SetActive(true);
        Option3.SetActive(true);
        Consequence.SetActive(true);
    }

    public void ViewText()
    {

    }

    public void SelectOption1()
    {

    }
    public void SelectOption2()
    {

    }
    public void SelectOption3()
    {

    }

    /// <summary>
    /// Closes the question overlay and every bubble, then starts a new run at bubble 1. The net
    /// result is IDsmsP3 1, questionP3 0, NumberP3 one higher and SMS1 shown, with no change to
    /// Prologue.clicks.
    /// </summary>
    public void AfterOption()
    {
        SMS1.SetActive(false);
        SMS2.SetActive(false);
        SMS3.SetActive(false);
        SMS4.SetActive(false);
        SMS5.SetActive(false);
        SMS6.SetActive(false);
        SMS7.SetActive(false);
        SMS8.SetActive(false);
        SMS9.SetActive(false);
        OtherPanel.SetActive(false);
        Option1.SetActive(false);
        Option2.SetActive(false);
        Option3.SetActive(false);
        Consequence.SetActive(false);
        IDsmsP3 = 0;
        questionP3 = 0;
        // IDsmsP3 was set to 0 two lines above, so this block runs on every call.
        if (IDsmsP3 == 0)
        {
            SMS1.SetActive(true);
            IDsmsP3 = 1;
            NumberP3 += 1;
        }
    }

    public void open_PartThreePanelTwo()
    {
        // The chapter opens only after the prologue and the first two parts are flagged done, and
        // only while this chapter is neither flagged done nor already ended (stageP3 0).
        if (Game.prologueid == 1 && Game.part1 == 1 && Game.part2 == 1 && Game.part3 == 0 && stageP3 == 0)
        {
            // MainPanel stays visible for 3 seconds before Activate hides it.
            Invoke("Activate", 3f);
        }
    }

    public void Activate()
    {
        MainPanel.SetActive(false);
        // IdOnP3 = 1 enables the re-show blocks in Update for messages 10–45.
        IdOnP3 = 1;
    }

    public void ForStartSms()
    {
        Game.startSms = 1;
    }

    /// <summary>
    /// Counts one message, shows OtherPanel and runs OtherPanelMethod 1.5 seconds later. Setting
    /// IDsmsP3 to 2 means that method opens a new bubble only if its first block runs, which needs
    /// NumberP3 ≥ 2 after the increment, and so resets IDsmsP3 to 0.
    /// </summary>
    public void clickContinue()
    {
        IDsmsP3 = 2;
        NumberP3 += 1;
        OtherPanel.SetActive(true);
        Invoke("OtherPanelMethod", 1.5f);
    }

    public void OnSerialKillerAudio()
    {
    }

    public void AdBeforeClickVideo()
    {
        // When Unity Ads reports nothing ready, nothing is shown and clicks stays at 15, so Update
        // tries again on the next frame.
        if (Advertisement.IsReady())
        {
            var options = new ShowOptions { resultCallback = HandleShowResultAdBeforeClickVideo };
            // The result arrives in the callback below, which is where the click counter moves.
            Advertisement.Show("video", options);
        }
    }

    /// <summary>
    /// Finished and Skipped both set clicks to 16, one past the trigger, so Update stops calling.
    /// Failed leaves 15, so another show is attempted on the next frame.
    /// </summary>
    public void HandleShowResultAdBeforeClickVideo(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                Prologue.clicks = 16;
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                Prologue.clicks = 16;
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }
    /// <summary>
    /// Same pattern as the plain video but with the "rewardedVideo" placement, used at the click
    /// count of 30.
    /// </summary>
    public void AdBeforeClickRewardedVideo()
    {
        if (Advertisement.IsReady())
        {
            var options = new ShowOptions { resultCallback = HandleShowResultAdBeforeClickRewardedVideo };
            Advertisement.Show("rewardedVideo", options);
        }
    }

    /// <summary>
    /// Only a finished view resets clicks to 0, which restarts the sequence of ads at 15 and 30.
    /// Skipped and Failed leave 30, so Update calls again while the count is unchanged.
    /// </summary>
    public void HandleShowResultAdBeforeClickRewardedVideo(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                Prologue.clicks = 0;
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }
}
