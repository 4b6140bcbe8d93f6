/*
 * Holds the handlers behind the game's item and NPC interaction options. Each public method takes
 * the OptionInfo the player picked, changes stats, money, action points or relationships through
 * the Player, Timer, InteractiveManager and CharacterManager singletons, and reports the outcome
 * through DialogueManager. Most handlers share one shape: they check a gate, and on refusal they
 * credit the option's own MoneySpend and ActionPointComsume and show a refusal line. A gate can be
 * a marker string in GlobalMemery's one-day memory, a per-day counter, a stat threshold, the
 * school year or an owned item. Timed activities pass their effects as a callback to
 * Timer.ActionPointComsumeLong with a progress label, while quick ones apply effects at once.
 * Random outcomes come from picking an entry of a string array, so repeated entries act as
 * weights, and several handlers share the same GlobalMemery markers and counters.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Plain class with no fields. Every handler reads and writes state only through singletons and
/// static GlobalMemery members, so an instance carries nothing from one call to the next.
/// </summary>
public class ItemActivity
{
    #region DormitoryPhoneActivity

    public void OpenItem(string ItemName){
	}

    //阅读
    public void ReadingBookOption(OptionInfo info) {
        List<OptionInfo> subjectOption = new List<OptionInfo>();
        // Running display order. After the loop it sits one past the last subject, so the exit
        // option takes the next free number.
        int i = 1;
        foreach (Subject subject in SubjectManager.Instance.SemesterSubjectList)
        {
            // Every subject entry has the same ActivityName, EffectText and condition type. Only
            // the subject name (used for both CharacterOrItemName and OptionName) and the order
            // differ between entries.
            OptionInfo subjectInfo = new OptionInfo()
            {
                InfoType = NpcLabelType.Item,
                CharacterOrItemName = subject.GetSubjectName,
                OptionOrder = i,
                OptionName = subject.GetSubjectName,
                ActivityName = "ReadingBook",
                EffectText = "4h/提升掌握",
                optionConditionType = OptionConditionType.NoCondition
            };
            subjectOption.Add(subjectInfo);
            i++;
        }
        // Appended after the loop, so the exit always comes last in the list, below every subject.
        OptionInfo exit = new OptionInfo()
        {
            InfoType = NpcLabelType.Item,
            CharacterOrItemName = "算了吧",
            OptionOrder = i,
            OptionName = "算了吧",
            ActivityName = "ClosePanel",
            EffectText = String.Empty,
            optionConditionType = OptionConditionType.NoCondition
        };
        subjectOption.Add(exit);
        // The whole list goes over in one call. The current dialogue is not closed here;
        // ReadingBook and ClosePanel close it when one of their options is picked.
        DialogueManager.Instance.ShowNewOptionBox(subjectOption);
    }

    /// <summary>
    /// Runs when a subject is chosen. It closes the option box first, then starts a timed action
    /// labelled "Reading". The only effect, applied inside the callback, is a random happiness loss
    /// through HappinessLoseInRandom with 10f.
    /// </summary>
    public void ReadingBook(OptionInfo info) {
        DialogueManager.Instance.CloseDialogue();
        Timer.Instance.ActionPointComsumeLong(
            new Action(() => {
                Player.Instance.playerPropertise.HappinessLoseInRandom(10f);
            })
            , "Reading");
    }

    /// <summary>
    /// Handler for the exit entry that ReadingBookOption appends. It closes the dialogue and
    /// applies no cost, refund or gain.
    /// </summary>
    public void ClosePanel(OptionInfo info)
    {
        DialogueManager.Instance.CloseDialogue();
    }
    #endregion

    #region Neibor

    /// <summary>
    /// Runs only while InteractiveManager's WinRate is below 50 and the GlobalMemery counter
    /// 学渣讨论游戏次数 is below 3. Inside that window, a roll on UnityEngine.Random.value decides whether
    /// the talk also raises WinRate by 5 and is shown as an event, or only shows the line. Either
    /// way the talk is written into the day's memory. Both refusal branches credit the option's
    /// MoneySpend and ActionPointComsume before the refusal line.
    /// </summary>
    public void 讨论游戏(OptionInfo info) {
        if(InteractiveManager.Instance.WinRate < 50) {
            if(GlobalMemery.学渣讨论游戏次数 < 3) {
                string[] words = {
                "没办法，我天生就不是一块学习的料，但是我打游戏挺有心得的。",
                "可以啊，虽然我经常挂科，但是打游戏我可不差，我来教你几招。",
                "来来，这里有个主播的游戏视频，这波操作很有学习的价值。"
            };
                // Random.value lies in 0..1, so a value above 0.5 gives the WinRate gain about
                // half the time. The same three-line pool is used on both sides.
                float ranSeed = 0.5f;
                if(UnityEngine.Random.value > ranSeed) {
                    // The int overload of Random.Range excludes its upper bound, so this draws
                    // index 0..Length-1 with equal weight. Every line pick in this file uses the
                    // same idiom.
                    string saywords = words[UnityEngine.Random.Range(0, words.Length)];
                    InteractiveManager.Instance.WinRateIncrease(5);
                    DialogueManager.Instance.SayWordAndEventOccur("学渣", saywords, "你在和学渣讨论游戏的过程中似乎有所领悟");
                }
                else {
                    string saywords = words[UnityEngine.Random.Range(0, words.Length)];
                    DialogueManager.Instance.SayNobodyWordAndShowGain("学渣", saywords);
                }
                // Written after the dialogue call, in both roll outcomes.
                GlobalMemery.OneDayMemeryStr.Add("与学渣讨论游戏");
            }
            else {
                // Refusal once the counter reaches 3: money and action points equal to the
                // option's own cost are credited, then 学渣 declines.
                Player.Instance.GainMoney(info.MoneySpend);
                Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
                DialogueManager.Instance.SayNobodyWordAndShowGain("学渣", "今天咱们不是聊过很多了嘛，别烦我，我要睡觉。。。");
            }
            
        }
        else {
            // Refusal once WinRate is 50 or more. This check runs before the counter check, so
            // this message wins even when the counter still has room.
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain("学渣", "额，你现在游戏理解已经很好了，我已经没有可以教你的了。");
        }

    }

    /// <summary>
    /// Three stages keyed on GlobalMemery.TalkWithXuezha. At 0 to 9 the player gets a random reply
    /// and the counter goes up by one. At exactly 10 there is a one-time happiness recovery of 25,
    /// an event, and another increment to 11. From 11 on every call is refused with the option's
    /// cost credited. For example, the eleventh call sees 10 and gets the reward, and the twelfth
    /// sees 11 and is refused.
    /// </summary>
    public void 劝说(OptionInfo info) {
        if(GlobalMemery.TalkWithXuezha <10) {
            string[] words = {
                "没办法，我天生就不是一块学习的料，所以我还是放弃学习算了。",
                "我也不想在图书馆打游戏，因为舍友在宿舍学习的时候整天说我打游戏太吵了。",
                "其实你仔细看看嘛，很多同学在图书馆假装看书，其实就是在玩手机。；我从来都是光明正大地玩，我起码比他们进步。",
                "有趣的事情那么多，都想去尝试一下，就是不想学习。"
            };
            // Equal-weight pick from four replies.
            string saywords = words[UnityEngine.Random.Range(0, words.Length)];
            DialogueManager.Instance.SayNobodyWordAndShowGain("学渣", saywords);
            // This increment is what walks the counter up to the reward at 10.
            GlobalMemery.TalkWithXuezha++;
        }
        else if(GlobalMemery.TalkWithXuezha == 10) {
            // Reward step: 25 happiness, shown as an event rather than a plain line.
            Player.Instance.playerPropertise.HappinessRecover(25);
            DialogueManager.Instance.SayWordAndEventOccur("学渣", "嗯。。。你来和我说了那么多次，我好像有点懂了，确实还是应该好好学习。",
                "学渣在你的劝说下，似乎终于懂得了学习才能改变命运。");
            // Pushing the counter past 10 makes the reward branch unreachable afterwards, so it
            // pays out only once.
            GlobalMemery.TalkWithXuezha++;
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain("学渣", "不用再劝我了，我知道要好好学习了。");
        }
        
    }

    /// <summary>
    /// Two gates in order. Wisdom must be at least 2500, and then the marker "与学霸请教问题" must be
    /// absent from the day's memory. A pass gives 100 through GainMenmeryAndTalk, shows one of
    /// three explanations and records the marker. Each failure credits the option's MoneySpend and
    /// ActionPointComsume and has its own line.
    /// </summary>
    public void 请教(OptionInfo info) {
        if (Player.Instance.playerPropertise.GetWisdom >= 2500) {
            if (!GlobalMemery.OneDayMemeryContains("与学霸请教问题")) {
                Player.Instance.playerPropertise.GainMenmeryAndTalk(100);
                string[] words = {
                "这个问题其实很简单，做一个变换，然后就可以泰勒展开了。",
                "这个证明不难，你观察一下左式是一个卷积形式，你构造一个这样的虚函数，然后就容易证明了。",
                "这题我给你讲一下思路吧，先把他们写成矩阵形式，然后对比一下矩阵的秩。"
            };
                string saywords = words[UnityEngine.Random.Range(0, words.Length)];
                DialogueManager.Instance.SayNobodyWordAndShowGain("学霸", saywords);
                // Recording the marker after the gain sends a second request on the same day into
                // the else branch.
                GlobalMemery.OneDayMemeryStr.Add("与学霸请教问题");
            }
            else {
                Player.Instance.GainMoney(info.MoneySpend);
                Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
                DialogueManager.Instance.SayNobodyWordAndShowGain("学霸", "今天不是给你解答过疑惑了嘛，不要再打扰我学习了。");
            }
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            // The wisdom check comes first, so a player below 2500 always hears this line,
            // whatever the daily marker says.
            DialogueManager.Instance.SayNobodyWordAndShowGain("学霸", "不行啊，你的智商太低了，我就算跟你解释你也听不懂；等你智商有2500了再来吧。");
        }
        
    }

    /// <summary>
    /// Same three-stage pattern as 劝说, on TalkWithXueba. Replies continue while the counter is
    /// below 10, a one-time reward comes at exactly 10, and refusals with the option's cost
    /// credited follow from 11 on.
    /// </summary>
    public void 膜拜(OptionInfo info) {
        if(GlobalMemery.TalkWithXueba < 10) {
            string[] words = {
                "我知道，有很多人都像你一样膜拜我。这种现象说明现在社会太浮躁了。",
                "你们膜拜我，是因为你们把学习看得太功利了。然而，学习是一个积累的过程，哪可能一步登天啊。",
                "你们喜欢玩游戏，于是整天研究怎么样上分。我喜欢看书，于是整天研究书里的知识。；自然而然地，你们打游戏越来越厉害，我成绩越来越好。",
                "我们其实都是普通人，只是兴趣不同，观念不同，选择不同。造就了每个人不同的人生罢了。"
            };
            string saywords = words[UnityEngine.Random.Range(0, words.Length)];
            DialogueManager.Instance.SayNobodyWordAndShowGain("学霸", saywords);
            GlobalMemery.TalkWithXueba++;
        }
        else if (GlobalMemery.TalkWithXueba == 10) {
            // One-time reward: daily wisdom growth goes up by 15 through
            // WisdomGainEverydayIncreasAndTalk, instead of a flat stat gain.
            Player.Instance.playerPropertise.WisdomGainEverydayIncreasAndTalk(15);
            DialogueManager.Instance.SayWordAndEventOccur("学霸", "你来找我那么多次，你也应该懂了吧。我就算被你们称为学霸，其实我也只是一个喜欢看书的普通人。",
                "你通过和学霸的沟通，逐渐明白了兴趣才是最好的老师。");
            // Moves the counter to 11 so the reward at 10 cannot repeat.
            GlobalMemery.TalkWithXueba++;
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain("学霸", "与其来膜拜我，还不如多找找自己喜欢的事情，去把它做到最好。");
        }
        
    }

    /// <summary>
    /// Once-per-day reading club keyed on the marker "已经参加读书会". The topic is drawn inside the timed
    /// callback from three equally weighted entries. Each topic feeds a different stat by 200:
    /// wisdom for 读科普, imaginary for 读艺术, memory for 读古典. The refusal credits the option's cost and
    /// speaks as the player.
    /// </summary>
    public void 参加读书会(OptionInfo info) {
        if (!GlobalMemery.OneDayMemeryContains("已经参加读书会")) {
            Timer.Instance.ActionPointComsumeLong(
            new Action(() => {
                string[] pointWords = {"读科普","读艺术","读古典"};
                // point always comes from pointWords, so one of the three cases matches. The
                // default branch is reached only if the array and the case labels are edited
                // apart.
                string point = pointWords[UnityEngine.Random.Range(0, pointWords.Length)];
                switch (point) {
                    case "读科普":
                        Player.Instance.playerPropertise.GainWisdomAndTalk(200);
                        DialogueManager.Instance.SayWordAndEventOccur("这次读了本自然科学的著作，分享人给我们讲解了很多个书中常见的问题。；大家在读后也一起参与了讨论，还挺有意义的一天。","这次读书会的主题是自然科学，你在读书会上收获良多。");
                        break;
                    case "读艺术":
                        Player.Instance.playerPropertise.GainImaginaryAndTalk(200);
                        DialogueManager.Instance.SayWordAndEventOccur("这次读的是欧洲艺术史有关的书，这本书的插画很美，简直让人联想翩翩。", "这次读书会的主题是文学艺术，你在读书会上收获良多。");
                        break;
                    case "读古典":
                        Player.Instance.playerPropertise.GainMenmeryAndTalk(200);
                        DialogueManager.Instance.SayWordAndEventOccur("这次读的是一本经典的古籍，老师耐心地讲解了古书中的生僻字，实在是太贴心了。","这次读书会的主题是古籍经典，你在读书会上收获良多。");
                        break;
                    default:
                        break;
                }
                // The marker is added inside the callback, after the topic effects, not at the
                // moment the action is scheduled.
                GlobalMemery.OneDayMemeryStr.Add("已经参加读书会");
                
            })
            , "读书会");
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayMyWordAndShowGain("读书会快要结束了，下次再来吧。");
        }

    }
    #endregion

    #region TheLibary

    /// <summary>
    /// Timed library search. InteractiveManager.FindBooks picks the BookLevel, and each level gives
    /// a wisdom gain of 20, 35 or 50. The two better levels also raise daily wisdom growth, by 1 or
    /// 2, through WisdomGainEverydayIncreasAndTalk. After the switch, ReadABook records the book
    /// type.
    /// </summary>
    public void 找科普读物(OptionInfo info) {
        Timer.Instance.ActionPointComsumeLong(
            new Action(() => {
                // The level is asked for inside the callback, not before the action is scheduled.
                switch (InteractiveManager.Instance.FindBooks()) {
                    case BookLevel.一般:
                        string[] wordListThird = {
                        "这本书挺一般的，读完之后收获不多。",
                        "随便找到一本书，读完了发现内容很浅显，没啥收获。",
                        "果然下次还是得多花点时间找书，这本书很普通。",
                        "嗯。。。就这样完了？全书讲了个什么都稀里糊涂的。"
                    };
                        // Each level has its own four-line pool, and the draw is uniform within
                        // that pool.
                        string resultWordThird = wordListThird[UnityEngine.Random.Range(0, wordListThird.Length)];
                        Player.Instance.playerPropertise.GainWisdomAndTalk(20);
                        DialogueManager.Instance.SayWordAndEventOccur(resultWordThird, "你找到一本普通的书，读完了之后收获很有限。");
                        break;
                    case BookLevel.好:
                        string[] wordListSecond = {
                        "这本书还行，读完之后有些收获。",
                        "这本书还挺有深度的，是本好书。",
                        "这个书总结的很好，感觉自己的知识得到了升华。",
                        "今天真棒，读了一本很有营养的书。"
                    };
                        string resultWordSecond = wordListSecond[UnityEngine.Random.Range(0, wordListSecond.Length)];
                        // For 好 the total is +1 daily growth and +35 wisdom. For 很好 it is +2
                        // growth and +50 wisdom. 一般 gives only the flat 20.
                        Player.Instance.playerPropertise.WisdomGainEverydayIncreasAndTalk(1);
                        Player.Instance.playerPropertise.GainWisdomAndTalk(35);
                        DialogueManager.Instance.SayWordAndEventOccur(resultWordSecond, "你找到了一本不错的书，读完之后有一定收获。");
                        break;
                    case BookLevel.很好:
                        string[] wordListFirst = {
                        "这本书，简直是神作啊。值得多看几遍。",
                        "这本书实在是这个领域的集大成作，真是读一本顶十本。",
                        "这本书从开篇到结尾，简直高潮迭起，荡气回肠。；如果每天都能读到这样的书就好了。",
                        "不说了，这本书我要自己买一本收藏。实在是太经典了。"
                    };
                        string resultWordFirst = wordListFirst[UnityEngine.Random.Range(0, wordListFirst.Length)];
                        Player.Instance.playerPropertise.WisdomGainEverydayIncreasAndTalk(2);
                        Player.Instance.playerPropertise.GainWisdomAndTalk(50);
                        DialogueManager.Instance.SayWordAndEventOccur(resultWordFirst, "你找到了一本非常优秀的书，读完之后感触良多。");
                        break;
                    default:
                        break;
                }
                // Sits after the switch, so every search counts as a read of 科普读物, even one that
                // falls to the default case.
                InteractiveManager.Instance.ReadABook(BookType.科普读物);
            })
            , "读书");
    }

    /// <summary>
    /// Same flow as 找科普读物 on the memory stat: 20, 40 or 60 through GainMenmeryAndTalk, with no
    /// daily-growth change at any level. The read is recorded as BookType.古籍经典.
    /// </summary>
    public void 找古籍经典(OptionInfo info) {
        Timer.Instance.ActionPointComsumeLong(
            new Action(() => {
                switch (InteractiveManager.Instance.FindBooks()) {
                    case BookLevel.一般:
                        string[] wordListThird = {
                        "这本书挺一般的，读完之后收获不多。",
                        "随便找到一本书，读完了发现内容很浅显，没啥收获。",
                        "果然下次还是得多花点时间找书，这本书很普通。",
                        "嗯。。。就这样完了？全书讲了个什么都稀里糊涂的。"
                    };
                        string resultWordThird = wordListThird[UnityEngine.Random.Range(0, wordListThird.Length)];
                        Player.Instance.playerPropertise.GainMenmeryAndTalk(20);
                        DialogueManager.Instance.SayWordAndEventOccur(resultWordThird, "你找到一本普通的书，读完了之后收获很有限。");
                        break;
                    case BookLevel.好:
                        string[] wordListSecond = {
                        "这本书还行，读完之后有些收获。",
                        "这本书还挺有深度的，是本好书。",
                        "这个书总结的很好，感觉自己的知识得到了升华。",
                        "今天真棒，读了一本很有营养的书。"
                    };
                        string resultWordSecond = wordListSecond[UnityEngine.Random.Range(0, wordListSecond.Length)];
                        Player.Instance.playerPropertise.GainMenmeryAndTalk(40);
                        DialogueManager.Instance.SayWordAndEventOccur(resultWordSecond, "你找到了一本不错的书，读完之后有一定收获。");
                        break;
                    case BookLevel.很好:
                        string[] wordListFirst = {
                        "这本书，简直是神作啊。值得多看几遍。",
                        "这本书实在是这个领域的集大成作，真是读一本顶十本。",
                        "这本书从开篇到结尾，简直高潮迭起，荡气回肠。；如果每天都能读到这样的书就好了。",
                        "不说了，这本书我要自己买一本收藏。实在是太经典了。"
                    };
                        string resultWordFirst = wordListFirst[UnityEngine.Random.Range(0, wordListFirst.Length)];
                        // Top level for this shelf: a flat 60 memory, with no growth bonus.
                        Player.Instance.playerPropertise.GainMenmeryAndTalk(60);
                        DialogueManager.Instance.SayWordAndEventOccur(resultWordFirst, "你找到了一本非常优秀的书，读完之后感触良多。");
                        break;
                    default:
                        break;
                }
                InteractiveManager.Instance.ReadABook(BookType.古籍经典);
            })
            , "读书");
    }

    /// <summary>
    /// Mirror of 找科普读物 on the imaginary stat: 20, 35 or 50. The two better levels add +1 or +2
    /// daily imaginary growth through ImaginaryGainEverydayIncreaseAndTalk. The read is recorded as
    /// BookType.文学艺术.
    /// </summary>
    public void 找文学艺术(OptionInfo info) {
        Timer.Instance.ActionPointComsumeLong(
            new Action(() => {
                switch (InteractiveManager.Instance.FindBooks()) {
                    case BookLevel.一般:
                        string[] wordListThird = {
                        "这本书挺一般的，读完之后收获不多。",
                        "随便找到一本书，读完了发现内容很浅显，没啥收获。",
                        "果然下次还是得多花点时间找书，这本书很普通。",
                        "嗯。。。就这样完了？全书讲了个什么都稀里糊涂的。"
                    };
                        string resultWordThird = wordListThird[UnityEngine.Random.Range(0, wordListThird.Length)];
                        Player.Instance.playerPropertise.GainImaginaryAndTalk(20);
                        DialogueManager.Instance.SayWordAndEventOccur(resultWordThird, "你找到一本普通的书，读完了之后收获很有限。");
                        break;
                    case BookLevel.好:
                        string[] wordListSecond = {
                        "这本书还行，读完之后有些收获。",
                        "这本书还挺有深度的，是本好书。",
                        "这个书总结的很好，感觉自己的知识得到了升华。",
                        "今天真棒，读了一本很有营养的书。"
                    };
                        string resultWordSecond = wordListSecond[UnityEngine.Random.Range(0, wordListSecond.Length)];
                        Player.Instance.playerPropertise.ImaginaryGainEverydayIncreaseAndTalk(1);
                        Player.Instance.playerPropertise.GainImaginaryAndTalk(35);
                        DialogueManager.Instance.SayWordAndEventOccur(resultWordSecond, "你找到了一本不错的书，读完之后有一定收获。");
                        break;
                    case BookLevel.很好:
                        string[] wordListFirst = {
                        "这本书，简直是神作啊。值得多看几遍。",
                        "这本书实在是这个领域的集大成作，真是读一本顶十本。",
                        "这本书从开篇到结尾，简直高潮迭起，荡气回肠。；如果每天都能读到这样的书就好了。",
                        "不说了，这本书我要自己买一本收藏。实在是太经典了。"
                    };
                        string resultWordFirst = wordListFirst[UnityEngine.Random.Range(0, wordListFirst.Length)];
                        Player.Instance.playerPropertise.ImaginaryGainEverydayIncreaseAndTalk(2);
                        Player.Instance.playerPropertise.GainImaginaryAndTalk(50);
                        DialogueManager.Instance.SayWordAndEventOccur(resultWordFirst, "你找到了一本非常优秀的书，读完之后感触良多。");
                        break;
                    default:
                        break;
                }
                InteractiveManager.Instance.ReadABook(BookType.文学艺术);
            })
            , "读书");
    }

    /// <summary>
    /// Shows the rules sign as the player's own line. No stat, money or action point changes.
    /// </summary>
    public void 读图书馆守则(OptionInfo info) {
        DialogueManager.Instance.SayMyWord("上面写着：；从书架上拿书的时候，一次只能拿一本哦。；只有从书架上拿了书以后，才能在自习座位上自习哦。；每本书有好坏之分，自习的效果也不同哦。");
    }

    /// <summary>
    /// Picks a book for the library reading flow and stores its title in
    /// GlobalMemery.CurrentSelectBook, which 读手上的书 later switches on. The tier comes from a
    /// six-entry array with three normal, two good and one very good entry, giving odds of 1/2, 1/3
    /// and 1/6. Each tier pool holds a single title, so the tier alone decides the book.
    /// </summary>
    public void 拿数学书(OptionInfo info) {
        string[] books = { "NormalBookRate","NormalBookRate","NormalBookRate","GoodBookRate","GoodBookRate","VeryGoodBookRate" };
        string[] normalBooks = { "五年高考三年模拟" };
        string[] goodBooks = { "几何原本" };
        string[] veryGoodBooks = { "自然哲学的数学原理" };
        // The draw covers the whole array, so the repeated entries act as weights.
        string bookRate = books[UnityEngine.Random.Range(0, books.Length)];
        string select = string.Empty;
        string heightWords = string.Empty;
        switch (bookRate) {
            case "NormalBookRate":
                select = normalBooks[UnityEngine.Random.Range(0, normalBooks.Length)];
                // heightWords embeds the chosen title between 《 and 》, so it has to be built after
                // select is assigned.
                heightWords = "似乎好点的书都被拿光了，只找到这本《" + select + "》，；好吧，将就看一看吧。；（找到了一本普通的书）";
                break;
            case "GoodBookRate":
                select = goodBooks[UnityEngine.Random.Range(0, goodBooks.Length)];
                heightWords = "听说这本《" + select + "》很值得一看，毕竟是欧几里得的著作啊，；就决定是这本了。；（找到了一本还不错的书）";
                break;
            case "VeryGoodBookRate":
                select = veryGoodBooks[UnityEngine.Random.Range(0, veryGoodBooks.Length)];
                heightWords = "牛顿的著作《" + select + "》！！，居然被我发现了，今天运气不错。；（找到了一本还很棒的书）";
                break;
            default:
                // bookRate always comes from books, so this branch runs only if the tier strings
                // here and in the array drift apart. In that case select stays empty.
                Debug.LogError("SomethingWrong");
                break;
        }

        // A non-empty current title means the player already holds a book. The new title replaces
        // it, and the line gets a swap prefix. Both branches store the same value; only the shown
        // text differs.
        if (GlobalMemery.CurrentSelectBook != string.Empty) {
            GlobalMemery.CurrentSelectBook = select;
            DialogueManager.Instance.SayMyWord("换一本书吗，也行。；" + heightWords);
        }
        else {
            GlobalMemery.CurrentSelectBook = select;
            DialogueManager.Instance.SayMyWord(heightWords);
        }
    }

    /// <summary>
    /// Same selection scheme as 拿数学书, for the art shelf: 漫画技法, 印象派画集 and 国画鉴赏 at odds of 1/2, 1/3
    /// and 1/6. The stored title has to match a case label in 读手上的书.
    /// </summary>
    public void 拿画册(OptionInfo info) {
        string[] books = { "NormalBookRate", "NormalBookRate", "NormalBookRate", "GoodBookRate", "GoodBookRate", "VeryGoodBookRate" };
        string[] normalBooks = { "漫画技法" };
        string[] goodBooks = { "印象派画集" };
        string[] veryGoodBooks = { "国画鉴赏" };
        string bookRate = books[UnityEngine.Random.Range(0, books.Length)];
        string select = string.Empty;
        string heightWords = string.Empty;

        switch (bookRate) {
            case "NormalBookRate":
                select = normalBooks[UnityEngine.Random.Range(0, normalBooks.Length)];
                heightWords = "似乎好点的书都被拿光了，只找到这本《" + select + "》，；虽然我对漫画不太感兴趣，但是还是将就将就吧。；（找到了一本普通的书）";
                break;
            case "GoodBookRate":
                select = goodBooks[UnityEngine.Random.Range(0, goodBooks.Length)];
                heightWords = "找到本《" + select + "》里面的画真的是很好看。；（找到了一本不错的书）";
                break;
            case "VeryGoodBookRate":
                select = veryGoodBooks[UnityEngine.Random.Range(0, veryGoodBooks.Length)];
                heightWords = "果然还是国画看起来赏心悦目啊，这本《" + select + "》必须好好欣赏一番。；（找到了一本很棒的书）";
                break;
            default:
                Debug.LogError("SomethingWrong");
                break;
        }

        // Same swap logic as 拿数学书: the held title is replaced either way, and only the spoken
        // prefix depends on whether a book was already held.
        if (GlobalMemery.CurrentSelectBook != string.Empty) {
            GlobalMemery.CurrentSelectBook = select;
            DialogueManager.Instance.SayMyWord("换一本书吗，也行。；" + heightWords);
        }
        else {
            GlobalMemery.CurrentSelectBook = select;
            DialogueManager.Instance.SayMyWord(heightWords);
        }
    }

    /// <summary>
    /// Same scheme for the science fiction shelf: 月寻, 2001年：太空漫游 and 三体 at 1/2, 1/3 and 1/6. The
    /// title is stored in CurrentSelectBook for 读手上的书.
    /// </summary>
    public void 拿科幻作品(OptionInfo info) {
        string[] books = { "NormalBookRate", "NormalBookRate", "NormalBookRate", "GoodBookRate", "GoodBookRate", "VeryGoodBookRate" };
        string[] normalBooks = { "月寻" };
        string[] goodBooks = { "2001年：太空漫游" };
        string[] veryGoodBooks = { "三体" };
        string bookRate = books[UnityEngine.Random.Range(0, books.Length)];
        string select = string.Empty;
        string heightWords = string.Empty;

        switch (bookRate) {
            case "NormalBookRate":
                select = normalBooks[UnityEngine.Random.Range(0, normalBooks.Length)];
                heightWords = "似乎好点的书都被拿光了，只找到这本《" + select + "》，；感觉是无名作家写的，算了，随便看看。；（找到了一本普通的书）";
                break;
            case "GoodBookRate":
                select = goodBooks[UnityEngine.Random.Range(0, goodBooks.Length)];
                heightWords = "哇，这是上世纪的杰作啊，《" + select + "》，必须看一看。；（找到了一本不错的书）";
                break;
            case "VeryGoodBookRate":
                select = veryGoodBooks[UnityEngine.Random.Range(0, veryGoodBooks.Length)];
                heightWords = "我找到了什么！刘慈欣的《" + select + "》，没想到居然没被借走，赶紧拿下来再说。；（找到了一本很棒的书）";
                break;
            default:
                Debug.LogError("SomethingWrong");
                break;
        }

        if (GlobalMemery.CurrentSelectBook != string.Empty) {
            GlobalMemery.CurrentSelectBook = select;
            DialogueManager.Instance.SayMyWord("换一本书吗，也行。；" + heightWords);
        }
        else {
            GlobalMemery.CurrentSelectBook = select;
            DialogueManager.Instance.SayMyWord(heightWords);
        }
    }

    /// <summary>
    /// Same scheme for the entertainment shelf, with one title per tier at 1/2, 1/3 and 1/6. 读手上的书
    /// handles these three titles without a random event.
    /// </summary>
    public void 拿娱乐小说(OptionInfo info) {
        string[] books = { "NormalBookRate", "NormalBookRate", "NormalBookRate", "GoodBookRate", "GoodBookRate", "VeryGoodBookRate" };
        string[] normalBooks = { "网文天下" };
        string[] goodBooks = { "故事会" };
        string[] veryGoodBooks = { "花花公子" };
        string bookRate = books[UnityEngine.Random.Range(0, books.Length)];
        string select = string.Empty;
        string heightWords = string.Empty;

        switch (bookRate) {
            case "NormalBookRate":
                select = normalBooks[UnityEngine.Random.Range(0, normalBooks.Length)];
                heightWords = "似乎好点的书都被拿光了，只找到这本《" + select + "》，；可是我并不是很喜欢看网络小说啊。；（找到了一本普通的书）";
                break;
            case "GoodBookRate":
                select = goodBooks[UnityEngine.Random.Range(0, goodBooks.Length)];
                heightWords = "额，《" + select + "》啊，是童年的记忆。看看也行。；（找到了一本不错的书）";
                break;
            case "VeryGoodBookRate":
                select = veryGoodBooks[UnityEngine.Random.Range(0, veryGoodBooks.Length)];
                heightWords = "我没看错吧，图书馆里居然找得到《" + select + "》？！我得偷偷地拿才行。；（找到了一本很棒的书）";
                break;
            default:
                Debug.LogError("SomethingWrong");
                break;
        }

        if (GlobalMemery.CurrentSelectBook != string.Empty) {
            GlobalMemery.CurrentSelectBook = select;
            DialogueManager.Instance.SayMyWord("换一本书吗，也行。；" + heightWords);
        }
        else {
            GlobalMemery.CurrentSelectBook = select;
            DialogueManager.Instance.SayMyWord(heightWords);
        }
    }

    /// <summary>
    /// Reads whatever title CurrentSelectBook holds. With no title the player gets a hint, and only
    /// the option's ActionPointComsume is credited, not its money. Otherwise a switch on the exact
    /// title picks the timed effect. The case labels are the strings stored by the four 拿 methods,
    /// so renaming one side breaks the match and the call falls to the error log. CurrentSelectBook
    /// is not cleared here, so the same book can be read again.
    /// </summary>
    public void 读手上的书(OptionInfo info) {
        if (GlobalMemery.CurrentSelectBook == string.Empty) {
            DialogueManager.Instance.SayMyWord("现在手上什么书都没拿到呢，先去书架上拿本书吧。；如果忘记了图书馆使用守则可以去旁边的牌子看看。");
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
        }
        else {
            // Four entries, so no event comes 3/4 of the time and an event 1/4. The roll is made
            // once before the title switch and is read only by the nine titles that have an event
            // variant.
            string[] noEventOrEvent = { "NothingHappen", "NothingHappen", "NothingHappen", "EventHappen" };
            string result = noEventOrEvent[UnityEngine.Random.Range(0, noEventOrEvent.Length)];
            // A switch on a string compares it exactly, so spacing or punctuation in the stored
            // title must match the labels character for character.
            switch (GlobalMemery.CurrentSelectBook) {
                case "五年高考三年模拟":
                    if(result == "NothingHappen") {
                        // Normal math book, no event: +25 wisdom and a fixed happiness loss of 3.
                        Timer.Instance.ActionPointComsumeLong(
                            new Action(() => {
                                Player.Instance.playerPropertise.GainWisdomAndTalk(25);
                                Player.Instance.playerPropertise.HappinessLoseInfix(3);
                                DialogueManager.Instance.SayMyWordAndShowGain("果然做做高中数学题还是差点意思，现在看来这些题目已经不是很难了呢。");
                            })
                       , "Reading");
                    }
                    else {
                        // Event variant of the normal math book: the same 25 wisdom, but happiness
                        // recovers 5 instead of dropping.
                        Timer.Instance.ActionPointComsumeLong(
                            new Action(() => {
                                Player.Instance.playerPropertise.GainWisdomAndTalk(25);
                                Player.Instance.playerPropertise.HappinessRecover(5);
                                DialogueManager.Instance.SayWordAndEventOccur("路人甲", "哎！你看的这不是五三嘛，居然还能在图书馆找到这本书；这也是我的高中记忆啊。",
                                    "因为这个偶然的契机，你和坐你身边的陌生小哥谈起了高中趣事，你觉得挺开心。");
                            })
                       , "Reading");
                    }
                    break;
                case "几何原本":
                    // Good math book, no event: +40 wisdom and the usual 3 happiness loss.
                    if (result == "NothingHappen") {
                        Timer.Instance.ActionPointComsumeLong(
                           new Action(() => {
                               Player.Instance.playerPropertise.GainWisdomAndTalk(40);
                               Player.Instance.playerPropertise.HappinessLoseInfix(3);
                               DialogueManager.Instance.SayMyWordAndShowGain("几何学确实挺深奥的，但是也很有意思。");
                           })
                       , "Reading");
                    }
                    else {
                        // The sleep event gives no stat gain. Inside the callback it credits the
                        // option's ActionPointComsume and then recovers 10 more action points.
                        Timer.Instance.ActionPointComsumeLong(
                            new Action(() => {
                                Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
                                Timer.Instance.ActionPointRecover(10);
                                DialogueManager.Instance.SayWordAndEventOccur("Zzz。。。；唉呀，一不小心睡着了！！", "你看书的时候一不小心睡着了。");
                            })
                       , "Reading");
                    }
                    break;
                case "自然哲学的数学原理":
                    // Best math book: +60 wisdom normally. Its event gives +100 wisdom and +5
                    // favor with 啊聪.
                    if (result == "NothingHappen") {
                        Timer.Instance.ActionPointComsumeLong(
                            new Action(() => {
                                Player.Instance.playerPropertise.GainWisdomAndTalk(60);
                                Player.Instance.playerPropertise.HappinessLoseInfix(3);
                                DialogueManager.Instance.SayMyWordAndShowGain("牛顿大神还真是大神啊，居然在几百年前写出这等神作。。。佩服佩服。");
                            })
                       , "Reading");
                    }
                    else {
                        Timer.Instance.ActionPointComsumeLong(
                            new Action(() => {
                                Player.Instance.playerPropertise.GainWisdomAndTalk(100);
                                // The character returned by GetCharacter("啊聪") gets the favor gain
                                // here and is also passed as the speaker on the next line.
                                CharacterManager.Instance.GetCharacter("啊聪").relationshipAndFavorite.FavoriteDegreeIncrease(5);
                                DialogueManager.Instance.SayWordAndEventOccur(CharacterManager.Instance.GetCharacter("啊聪"), "你也喜欢数学吗？这本书现在会借来看的人可不多了。；看不懂的话也很正常，没事，我教你。"
                                    , "获得了啊聪的指导，感觉自己的水平突飞猛进了。");
                            })
                       , "Reading");
                    }
                    break;
                case "漫画技法":
                    // Art titles feed imaginary and never cost happiness. 漫画技法 gives 25, or 50 on
                    // its event; 印象派画集 gives 40, plus 20 memory and 3 happiness on its event; 国画鉴赏
                    // gives 60, or 100 plus 5 happiness on its event.
                    if (result == "NothingHappen") {
                        Timer.Instance.ActionPointComsumeLong(
                            new Action(() => {
                                Player.Instance.playerPropertise.GainImaginaryAndTalk(25);
                                DialogueManager.Instance.SayMyWordAndShowGain("嗯，这些二次元妹纸的画风真好看。。。；咳咳，我并没有奇怪的想法。");
                            })
                       , "Reading");
                    }
                    else {
                        Timer.Instance.ActionPointComsumeLong(
                            new Action(() => {
                                Player.Instance.playerPropertise.GainImaginaryAndTalk(50);
                                DialogueManager.Instance.SayWordAndEventOccur("原来画漫画没有想象中那么难呀，感觉领悟了些什么。", "你对画漫画有了新的领悟。");
                            })
                       , "Reading");
                    }
                    break;
                case "印象派画集":
                    if (result == "NothingHappen") {
                        Timer.Instance.ActionPointComsumeLong(
                            new Action(() => {
                                Player.Instance.playerPropertise.GainImaginaryAndTalk(40);
                                DialogueManager.Instance.SayMyWordAndShowGain("梵高这一生的经历也挺悲惨的，结果他还是没能熬到自己出人头地那天呀。");
                            })
                       , "Reading");
                    }
                    else {
                        Timer.Instance.ActionPointComsumeLong(
                            new Action(() => {
                                Player.Instance.playerPropertise.GainImaginaryAndTalk(40);
                                Player.Instance.playerPropertise.GainMenmeryAndTalk(20);
                                Player.Instance.playerPropertise.HappinessRecover(3);
                                DialogueManager.Instance.SayWordAndEventOccur("美术生","这位同学你也喜欢油画吗？你现在看这幅画可是莫奈的《睡莲》哦！；要不要我给你讲讲美术史啊，我能跟你吹一个下午。"
                                    ,"一位学美术的小姐姐突然给你讲起了美术史，你虽然不太感兴趣但也不好意思拒绝。");
                            })
                       , "Reading");
                    }
                    break;
                case "国画鉴赏":
                    if (result == "NothingHappen") {
                        Timer.Instance.ActionPointComsumeLong(
                            new Action(() => {
                                Player.Instance.playerPropertise.GainImaginaryAndTalk(60);
                                DialogueManager.Instance.SayMyWordAndShowGain("徐悲鸿的八骏图笔墨淋漓潇洒，力透纸背，果然是大家。");
                            })
                       , "Reading");
                    }
                    else {
                        Timer.Instance.ActionPointComsumeLong(
                            new Action(() => {
                                Player.Instance.playerPropertise.GainImaginaryAndTalk(100);
                                Player.Instance.playerPropertise.HappinessRecover(5);
                                DialogueManager.Instance.SayWordAndEventOccur("教授", "年轻人，喜欢国画啊？真是难得。；我之前以为现在的小孩只会喜欢西方的那些东西，现在看来国粹有望啊", "得到了一名教授的赞扬，你感觉心里美滋滋。");
                            })
                       , "Reading");
                    }
                    break;
                case "月寻":
                    // Science fiction titles feed creative through GainCreativeAndTalk. 月寻 gives
                    // 25, and its event adds 5 charm. 2001年：太空漫游 gives 40 or 100. 三体 gives 60 or
                    // 100.
                    if (result == "NothingHappen") {
                        Timer.Instance.ActionPointComsumeLong(
                            new Action(() => {
                                Player.Instance.playerPropertise.GainCreativeAndTalk(25);
                                DialogueManager.Instance.SayMyWordAndShowGain("嗯。。。是个无名作者写的短篇小说，虽然设定不错，但是文笔挺一般的。");
                            })
                       , "Reading");
                    }
                    else {
                        Timer.Instance.ActionPointComsumeLong(
                            new Action(() => {
                                Player.Instance.playerPropertise.GainCreativeAndTalk(25);
                                Player.Instance.playerPropertise.GainCharmAndTalk(5);
                                DialogueManager.Instance.SayWordAndEventOccur("奇怪的小伙", "额。。。你好，可不可以请问你。。。；。。。这本书好不好看，合不合你的胃口呢。",
                                    "一位莫名其妙的小伙突然问起你的阅读感想来，然后他说他是这本小说的作者，你大吃一惊。");
                            })
                       , "Reading");
                    }
                    break;
                case "2001年：太空漫游":
                    if (result == "NothingHappen") {
                        Timer.Instance.ActionPointComsumeLong(
                            new Action(() => {
                                Player.Instance.playerPropertise.GainCreativeAndTalk(40);
                                DialogueManager.Instance.SayMyWordAndShowGain("书中的奇妙世界，主人公的奇妙经历真好看啊。");
                            })
                       , "Reading");
                    }
                    else {
                        Timer.Instance.ActionPointComsumeLong(
                            new Action(() => {
                                Player.Instance.playerPropertise.GainCreativeAndTalk(100);
                                // Entranced event: +100 creative, but 20 action points are lost on
                                // top of the action's own cost.
                                Timer.Instance.ActionPointLose(20);
                                DialogueManager.Instance.SayWordAndEventOccur("一不小心就看入迷了，被书中的世界给吸引了啊。", "你看书看入迷了，等你回过神来以后已经过了很久。");
                            })
                       , "Reading");
                    }
                    break;
                case "三体":
                    if (result == "NothingHappen") {
                        Timer.Instance.ActionPointComsumeLong(
                            new Action(() => {
                                Player.Instance.playerPropertise.GainCreativeAndTalk(60);
                                DialogueManager.Instance.SayMyWordAndShowGain("到底是怎样的想象力才能写出这样的科幻史诗？粉了粉了。");
                            })
                       , "Reading");
                    }
                    else {
                        Timer.Instance.ActionPointComsumeLong(
                            new Action(() => {
                                Player.Instance.playerPropertise.GainCreativeAndTalk(100);
                                // The 三体 event also adds 40 wisdom alongside the creative gain.
                                Player.Instance.playerPropertise.GainWisdomAndTalk(40);
                                DialogueManager.Instance.SayWordAndEventOccur("唉，要看懂这本小说，得掌握好多物理知识啊，又是相对论，又是量子力学的。。。；不说了，我先找几本科普书看看。",
                                    "你看小说的同时，还翻出基本科普书对照阅读，你感觉自己的知识有了长进。");
                            })
                       , "Reading");
                    }
                    break;
                case "网文天下":
                    // The three entertainment titles ignore the roll. Happiness recovers 4, 6 or 8
                    // by tier, and the top-tier title also costs 2 health.
                    Timer.Instance.ActionPointComsumeLong(
                        new Action(() => {
                            Player.Instance.playerPropertise.HappinessRecover(4);
                            DialogueManager.Instance.SayMyWordAndShowGain("不得不承认，这些网络小说看起来确实过瘾啊。");
                        })
                       , "Reading");
                    break;
                case "故事会":
                    Timer.Instance.ActionPointComsumeLong(
                        new Action(() => {
                            Player.Instance.playerPropertise.HappinessRecover(6);
                            DialogueManager.Instance.SayMyWordAndShowGain("这些故事。。。真的有那么离奇吗？不会都是编的吧？");
                        })
                       , "Reading");
                    break;
                case "花花公子":
                    Timer.Instance.ActionPointComsumeLong(
                        new Action(() => {
                            Player.Instance.playerPropertise.HappinessRecover(8);
                            Player.Instance.playerPropertise.HealthLose(2);
                            DialogueManager.Instance.SayMyWordAndShowGain("咳咳，这本书得在角落里，偷偷地看才行。；如果被哪个女生看到就不好了。");
                        })
                       , "Reading");
                    break;
                default:
                    // Reached when CurrentSelectBook holds a title that no case lists. No timed
                    // action starts and no line is shown; only the error is logged.
                    Debug.LogError("SomethingWrong");
                    break;
            }
        }
        
    }

    /// <summary>
    /// Timed part-time job with no daily limit. The callback pays through
    /// GainMoneyByPartTimeJob(160), costs 3 happiness, and shows the librarian's thanks.
    /// </summary>
    public void 图书馆兼职(OptionInfo info) {
        Timer.Instance.ActionPointComsumeLong(
            new Action(() => {
                Player.Instance.GainMoneyByPartTimeJob(160);
                Player.Instance.playerPropertise.HappinessLoseInfix(3);
                DialogueManager.Instance.SayNobodyWordAndShowGain("图书管理员", "谢谢你今天的帮忙，欢迎下次在过来哦。");
            })
            , "工作中");
    }

    #endregion

    #region DoorImage

    public void 欣赏动漫海报(OptionInfo info) {
        string[] hasEvent = { "NoEvent", "NoEvent", "NoEvent", "阿宅事件","领悟事件"};
        string[] noEvent = { "这是阿宅的海报。。。嗯，其实还蛮漂亮的啦。", "感觉宿舍里贴一些海报也挺有生活气息的，下次我要不要买一点？", "嗯。。。天天看这同样的一张海报，谁都会腻啊。", "这可是阿宅的宝贝，我可要小心一点。" };
        string result = hasEvent[UnityEngine.Random.Range(0, hasEvent.Length)];
        // The plain line is drawn every call, even when an event is chosen and the line goes
        // unused.
        string noEventWords = noEvent[UnityEngine.Random.Range(0, noEvent.Length)];
        switch (result) {
            case "NoEvent":
                DialogueManager.Instance.SayMyWord(noEventWords);
                break;
            case "阿宅事件":
                Player.Instance.playerPropertise.HappinessRecover(4f);
                // The favor gain and the speaker both come from GetCharacter("阿宅"), so this branch
                // depends on that character being registered in CharacterManager.
                CharacterManager.Instance.GetCharacter("阿宅").relationshipAndFavorite.FavoriteDegreeIncrease(3);
                DialogueManager.Instance.SayWordAndEventOccur(CharacterManager.Instance.GetCharacter("阿宅"), "难道连皮皮桑也喜欢我的公主殿下吗！；真是万万没想到呀，来来来，我给你看看我收藏的其它手办。", "阿宅开心地向你展示他的各种正版收藏，你不禁感慨阿宅真是土豪。");
                break;
            case "领悟事件":
                Player.Instance.playerPropertise.GainImaginaryAndTalk(20);
                DialogueManager.Instance.SayWordAndEventOccur("这张海报的线条很简洁啊，颜色把控得也很好，嗯。。。值得好好研究一下这个画法。", "你觉得你从这张海报中获得了一些灵感。");
                break;
            default:
                Debug.LogError("SomethingWrong");
                break;
        }
        
    }

    #endregion

    #region FalculyAndFiness

    /// <summary>
    /// Once-per-day chore on the marker "洗过衣服了". 小胡洗衣服 and 菲菲洗衣服 share this marker, so washing in
    /// any of those places blocks the other two. Two of three rolls give +1 health and a random
    /// line; one in three adds 2 happiness with the singing event. The refusal credits only
    /// ActionPointComsume, not money.
    /// </summary>
    public void 洗衣服(OptionInfo info) {
        if (!GlobalMemery.OneDayMemeryContains("洗过衣服了")) {
            // Two NoEvent entries against one 唱歌事件 give the 2/3 and 1/3 split.
            string[] noEventList = { "NoEvent","NoEvent","唱歌事件"};
            string[] wordList = { "呼~真累啊，为什么学校不给我们装几台洗衣机呢。。。", "每天勤洗衣，健康身体好。", "手都搓红了，我需要一罐不伤手的洗衣粉，呜呜。" };
            string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
            string noEvent = noEventList[UnityEngine.Random.Range(0, noEventList.Length)];

            switch (noEvent) {
                case "NoEvent":
                    Player.Instance.playerPropertise.HealthRecover(1);
                    DialogueManager.Instance.SayMyWordAndShowGain(words);
                    break;
                case "唱歌事件":
                    Player.Instance.playerPropertise.HealthRecover(1);
                    Player.Instance.playerPropertise.HappinessRecover(2);
                    DialogueManager.Instance.SayWordAndEventOccur("呀拉索~~那就是青藏高~~~~嗷嗷嗷奥~~~原~~~", "你在洗衣房一边有节律地搓着衣服，一边高声歌唱，你感觉你就是这条街最靓的仔。");
                    break;
                default:
                    Debug.LogError("somethingWrong");
                    break;
            }

            // Added after the switch, so both outcomes, and even the default path, record the
            // wash.
            GlobalMemery.OneDayMemeryStr.Add("洗过衣服了");
        }
        else {
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayMyWord("今天已经洗过衣服了。");
        }
    }

    /// <summary>
    /// Same pattern on the marker "扫过地了", which 菲菲扫把 also uses. Every outcome gives +1 health, and
    /// in 1/3 of cases 阿宅 also gains 3 favor and speaks. The refusal credits action points only.
    /// </summary>
    public void 扫地(OptionInfo info) {
        if (!GlobalMemery.OneDayMemeryContains("扫过地了")) {
            string[] noEventList = { "NoEvent", "NoEvent", "阿宅事件" };
            string[] wordList = { "嗯嗯。。。宿舍干净了，心情也变好了。", "一屋不扫何以扫天下。。。", "每隔一段时间总要把那些没用的东西丢掉啊，这就叫断舍离。" };
            string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
            string noEvent = noEventList[UnityEngine.Random.Range(0, noEventList.Length)];

            switch (noEvent) {
                case "NoEvent":
                    Player.Instance.playerPropertise.HealthRecover(1);
                    DialogueManager.Instance.SayMyWordAndShowGain(words);
                    break;
                case "阿宅事件":
                    Player.Instance.playerPropertise.HealthRecover(1);
                    CharacterManager.Instance.GetCharacter("阿宅").relationshipAndFavorite.FavoriteDegreeIncrease(3);
                    DialogueManager.Instance.SayWordAndEventOccur(CharacterManager.Instance.GetCharacter("阿宅"), "哦！皮皮桑又在打扫吗？有皮皮桑作为舍友真是无比幸运啊。", "阿宅似乎很感激你喜欢打扫的好习惯。");
                    break;
                default:
                    Debug.LogError("somethingWrong");
                    break;
            }

            GlobalMemery.OneDayMemeryStr.Add("扫过地了");
        }
        else {
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayMyWord("地板已经很干净了，没必要打扫。");
        }
    }
    #endregion 

    #region GymEquipment
    /// <summary>
    /// Sign text only; no cost change.
    /// </summary>
    public void 阅读牵引器说明(OptionInfo info) {
        DialogueManager.Instance.SayMyWord("上面写着：；过度使用本器材有肌肉拉伤风险，请适度使用。");
    }

    /// <summary>
    /// Same sign text as the traction device; no cost change.
    /// </summary>
    public void 阅读杠铃说明(OptionInfo info) {
        DialogueManager.Instance.SayMyWord("上面写着：；过度使用本器材有肌肉拉伤风险，请适度使用。");
    }

    /// <summary>
    /// Blocked while HealthBuffDic holds the key "肌肉拉伤". Otherwise an eleven-entry table gives no
    /// event 5/11, the gym owner 2/11, the muscle man 2/11, the spirited event 1/11 and the strain
    /// 1/11. Every outcome is timed. The strain writes "肌肉拉伤" with value 3, which then blocks this
    /// method, 使用牵引器 and 跑步健身.
    /// </summary>
    public void 使用杠铃(OptionInfo info) {
        if(!GlobalMemery.HealthBuffDicContainKey("肌肉拉伤")) { 
            string[] noEventOrEvent = { "NoEvent","NoEvent","NoEvent","NoEvent","NoEvent", "健身老板事件","健身老板事件", "肌肉男事件","肌肉男事件","斗志昂扬事件","肌肉拉伤事件"};
            string[] wordList = { "哐当、哐当、哐当。。。呼哈，流汗的感觉真棒。", "感觉这个重量已经练的差不多了，下次再加点重量。", "每次练完之后都觉得自己还是有点肌肉的。"};
            // Both the outcome and the plain line are drawn before the switch; only NoEvent uses
            // the line.
            string result = noEventOrEvent[UnityEngine.Random.Range(0, noEventOrEvent.Length)];
            string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
            switch (result) {
                case "NoEvent":
                    Timer.Instance.ActionPointComsumeLong(
                        new Action(()=> {
                            // Plain workout: +4 health and +2 charm. The event variants give 3
                            // health and add their own reward: 50 wisdom from the owner, 6
                            // happiness from the spirited event, or 6 charm instead of 2 from the
                            // muscle man.
                            Player.Instance.playerPropertise.HealthRecover(4);
                            Player.Instance.playerPropertise.GainCharmAndTalk(2);
                            DialogueManager.Instance.SayMyWordAndShowGain(words);
                        })
                        ,"锻炼中");
                    break;
                case "健身老板事件":
                    Timer.Instance.ActionPointComsumeLong(
                        new Action(() => {
                            Player.Instance.playerPropertise.HealthRecover(3);
                            Player.Instance.playerPropertise.GainCharmAndTalk(2);
                            Player.Instance.playerPropertise.GainWisdomAndTalk(50);
                            DialogueManager.Instance.SayWordAndEventOccur("健身房老板", "小伙子，喜欢锻炼是好事情啊。；一个人必须学会掌握自己的身体，掌握了自己的身体，才能更好的控制情绪。。。。。。"
                                , "健身房老板似乎很中意你，他在你锻炼结束之后给你讲了好多关于哲学的大道理。");
                        })
                        , "锻炼中");
                    break;
                case "斗志昂扬事件":
                    Timer.Instance.ActionPointComsumeLong(
                       new Action(() => {
                           Player.Instance.playerPropertise.HealthRecover(3);
                           Player.Instance.playerPropertise.GainCharmAndTalk(2);
                           Player.Instance.playerPropertise.HappinessRecover(6);
                           DialogueManager.Instance.SayWordAndEventOccur("每次坚持完锻炼，那种苦尽甘来的感觉，都会觉得自己更加成熟了一点。；为了成为更好的自己，加油！"
                               , "你锻炼完之后，觉得自己应该要更加努力才行。");
                       })
                       , "锻炼中");
                    break;
                case "肌肉男事件":
                    Timer.Instance.ActionPointComsumeLong(
                        new Action(() => {
                            Player.Instance.playerPropertise.HealthRecover(3);
                            Player.Instance.playerPropertise.GainCharmAndTalk(6);
                            DialogueManager.Instance.SayWordAndEventOccur("肌肉男", "嘿，知道吗，你那样练肌肉的方法不对，我教你几个姿势，效果会更好。"
                                , "一个肌肉男向你介绍了他的独特健身方法。");
                        })
                        , "锻炼中");
                    break;
                case "肌肉拉伤事件":
                    Timer.Instance.ActionPointComsumeLong(
                        new Action(() => {
                            // Only this branch and its twin in 使用牵引器 write the strain key. Nothing
                            // in this class removes it.
                            GlobalMemery.HealthBuffDic.Add("肌肉拉伤", 3);
                            DialogueManager.Instance.SayWordAndEventOccur("哎哟。。。好像拉到肌肉了。。。痛死啦！！", "很遗憾，你一不小心拉伤了肌肉，大概接下来几天都不能做剧烈运动了。");
                        })
                        , "锻炼中");
                    break;
                default:
                    Debug.LogError("somethingWrong");
                    break;
            }
        }
        else {
            // Refusal while strained: the option's money and action point cost are credited, and
            // no timed action starts.
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayMyWord("肌肉拉伤，做不了这个了。");
        }
    }

    /// <summary>
    /// Same outcome table and strain rule as 使用杠铃, with larger rewards. Every non-strain outcome
    /// gives +6 health and +5 charm (+10 from the muscle man), plus 50 wisdom from the owner or 6
    /// happiness from the spirited event.
    /// </summary>
    public void 使用牵引器(OptionInfo info) {
        if (!GlobalMemery.HealthBuffDicContainKey("肌肉拉伤")) {
            string[] noEventOrEvent = { "NoEvent","NoEvent", "NoEvent", "NoEvent", "NoEvent", "健身老板事件", "健身老板事件", "肌肉男事件", "肌肉男事件", "斗志昂扬事件", "肌肉拉伤事件" };
            string[] wordList = { "这个牵引器好重啊，感觉腰要断了。。。这样的锻炼才够劲啊。", "感觉这个重量已经练的差不多了，下次再加点重量。", "每次练完之后都觉得自己还是有点肌肉的。" };
            string result = noEventOrEvent[UnityEngine.Random.Range(0, noEventOrEvent.Length)];
            string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
            switch (result) {
                case "NoEvent":
                    Timer.Instance.ActionPointComsumeLong(
                        new Action(() => {
                            Player.Instance.playerPropertise.HealthRecover(6);
                            Player.Instance.playerPropertise.GainCharmAndTalk(5);
                            DialogueManager.Instance.SayMyWordAndShowGain(words);
                        })
                        , "锻炼中");
                    break;
                case "健身老板事件":
                    Timer.Instance.ActionPointComsumeLong(
                        new Action(() => {
                            Player.Instance.playerPropertise.HealthRecover(6);
                            Player.Instance.playerPropertise.GainCharmAndTalk(5);
                            Player.Instance.playerPropertise.GainWisdomAndTalk(50);
                            DialogueManager.Instance.SayWordAndEventOccur("健身房老板", "小伙子，喜欢锻炼是好事情啊。；一个人必须学会掌握自己的身体，掌握了自己的身体，才能更好的控制情绪。。。。。。"
                                , "健身房老板似乎很中意你，他在你锻炼结束之后给你讲了好多关于哲♂学的大道理。");
                        })
                        , "锻炼中");
                    break;
                case "斗志昂扬事件":
                    Timer.Instance.ActionPointComsumeLong(
                       new Action(() => {
                           Player.Instance.playerPropertise.HealthRecover(6);
                           Player.Instance.playerPropertise.GainCharmAndTalk(5);
                           Player.Instance.playerPropertise.HappinessRecover(6);
                           DialogueManager.Instance.SayWordAndEventOccur("每次坚持完锻炼，那种苦尽甘来的感觉，都会觉得自己更加成熟了一点。；为了成为更好的自己，加油！"
                               , "你锻炼完之后，觉得自己应该要更加努力才行。");
                       })
                       , "锻炼中");
                    break;
                case "肌肉男事件":
                    Timer.Instance.ActionPointComsumeLong(
                        new Action(() => {
                            Player.Instance.playerPropertise.HealthRecover(6);
                            Player.Instance.playerPropertise.GainCharmAndTalk(10);
                            DialogueManager.Instance.SayWordAndEventOccur("肌肉男", "嘿，知道吗，你那样练肌肉的方法不对，我教你几个姿势，效果会更好。"
                                , "一个肌肉男向你介绍了他的独特健身方法。");
                        })
                        , "锻炼中");
                    break;
                case "肌肉拉伤事件":
                    Timer.Instance.ActionPointComsumeLong(
                       new Action(() => {
                           // Same strain write as the barbell, so either device blocks both of
                           // them.
                           GlobalMemery.HealthBuffDic.Add("肌肉拉伤", 3);
                           DialogueManager.Instance.SayWordAndEventOccur("哎哟。。。好像拉到肌肉了。。。痛死啦！！", "很遗憾，你一不小心拉伤了肌肉，大概接下来几天都不能做剧烈运动了。");
                       })
                       , "锻炼中");
                    break;
                default:
                    Debug.LogError("somethingWrong");
                    break;
            }
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayMyWord("肌肉拉伤，做不了这个了。");
        }

    }

    #endregion

    #region Gym

    /// <summary>
    /// Shows the muscle man's line only. No gate, counter or cost change.
    /// </summary>
    public void 听烦恼(OptionInfo info) {
        DialogueManager.Instance.SayNobodyWordAndShowGain("肌肉男", "你也看得出我有烦恼吗。。。；好吧，其实就是我旁边坐着那个大美女，其实我喜欢她好久了，但是一直没有勇气去搭讪。。。");
    }

    /// <summary>
    /// Drink on the shared marker "喝过了". 买可乐, 买绿豆沙, 买酸奶, 买龟苓膏, 买杯咖啡 and 买杯奶茶 check and set the same
    /// marker, so once any of these drinks succeeds, every later drink among them is refused while
    /// the marker is present. A success recovers 30 action points at once; a refusal credits the
    /// option's money and action points.
    /// </summary>
    public void 买运动饮料(OptionInfo info) {
        if (!GlobalMemery.OneDayMemeryContains("喝过了")) {
            Timer.Instance.ActionPointRecover(30);
            DialogueManager.Instance.SayNobodyWordAndShowGain("健身房老板", "谢谢惠顾。好啦孩子，去尽情锻炼吧！");
            GlobalMemery.OneDayMemeryStr.Add("喝过了");
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain("健身房老板", "孩子，每天不能摄取过量水分，要营养平衡。");
        }
    }

    /// <summary>
    /// Meal on the shared marker "吃过了". Nine other meal handlers use it too: 两荤两素, 牛排套餐, 海鲜盛宴,
    /// 小胡两荤两素, 小胡三荤两素, 小胡牛排套餐, 小胡海鲜盛宴, 菲菲一荤一素 and 菲菲一荤两素. The first success among them blocks the
    /// rest. Recovers 30 action points, and the speaker name comes from info.CharacterOrItemName.
    /// </summary>
    public void 一荤一素(OptionInfo info) {
        if (!GlobalMemery.OneDayMemeryContains("吃过了")) {
            Timer.Instance.ActionPointRecover(30);
            // Despite the variable name, this array holds only reply lines, and one is picked with
            // equal weight.
            string[] noEventOrEvent = { "哎哟，小伙子年纪轻轻，正是长身体的时候，怎么吃那么清淡啊。", "小伙子，多吃点啊，身体是革命的本钱。", "阿姨给你多打一点菜哈，多吃点多吃点。", "小伙子想配点饮料吗，可以找旁别这位小阿姨买点饮料，送饭吃可好了。" };

            string words = noEventOrEvent[UnityEngine.Random.Range(0, noEventOrEvent.Length)];
            DialogueManager.Instance.SayNobodyWordAndShowGain(info.CharacterOrItemName, words);
            GlobalMemery.OneDayMemeryStr.Add("吃过了");
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain(info.CharacterOrItemName, "小伙子啊，今天你都吃过了，不能浪费食物啊。");
        }

    }

    /// <summary>
    /// Larger canteen meal on the same "吃过了" marker: 50 action points instead of 30, and the same
    /// speaker taken from info.
    /// </summary>
    public void 两荤两素(OptionInfo info) {
        if (!GlobalMemery.OneDayMemeryContains("吃过了")) {
            Timer.Instance.ActionPointRecover(50);
            string[] words = { "可以啊，小伙子就该吃多点。正是最好的时候。", "阿姨跟你说，这几个菜是最新鲜出炉的，还热乎着。", "这就对了，可别像那些小菇凉，整天说减肥减肥。；一天到晚饭都不吃，能好好学习嘛？" };
            string saywords = words[UnityEngine.Random.Range(0, words.Length)];
            DialogueManager.Instance.SayNobodyWordAndShowGain(info.CharacterOrItemName, saywords);
            GlobalMemery.OneDayMemeryStr.Add("吃过了");
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain(info.CharacterOrItemName, "小伙子啊，今天你都吃过了，不能浪费食物啊。");
        }

    }

    /// <summary>
    /// Drink on "喝过了": +4 happiness, -1 health, and no action point recovery.
    /// </summary>
    public void 买可乐(OptionInfo info) {
        if (!GlobalMemery.OneDayMemeryContains("喝过了")) {
            Player.Instance.playerPropertise.HappinessRecover(4);
            Player.Instance.playerPropertise.HealthLose(1);
            string[] wordList = { "真不懂为什么现在的小孩子都喜欢喝这黑糊糊的玩意。", "上次看新闻说这喝可乐对男同学不好，可是照样天天有人买。", "好多胖胖的同学喜欢喝这个，特别是有个穿绿衣服的同学，每次都过来买。" };
            string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
            DialogueManager.Instance.SayNobodyWordAndShowGain(info.CharacterOrItemName, words);
            GlobalMemery.OneDayMemeryStr.Add("喝过了");
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain(info.CharacterOrItemName, "哎哟，这位同学你不渴买什么饮料啊。");
        }

    }

    /// <summary>
    /// Drink on "喝过了": +3 happiness and +1 health.
    /// </summary>
    public void 买绿豆沙(OptionInfo info) {
        if (!GlobalMemery.OneDayMemeryContains("喝过了")) {
            Player.Instance.playerPropertise.HappinessRecover(3);
            Player.Instance.playerPropertise.HealthRecover(1);
            string[] wordList = { "同学，这绿豆沙是阿姨亲自做的，保证好吃。来试试！", "夏天到了，喝点绿豆沙解热哈。", "别看这杯绿豆沙长得不起眼，这可是阿姨在比赛里拿过奖的。" };
            string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
            DialogueManager.Instance.SayNobodyWordAndShowGain(info.CharacterOrItemName, words);
            GlobalMemery.OneDayMemeryStr.Add("喝过了");
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain(info.CharacterOrItemName, "哎哟，这位同学你不渴买什么饮料啊。");
        }

    }
    #endregion

    #region Street

    /// <summary>
    /// Runs while the counter 小孩单日对话 is below 3, so starting from 0, calls one to three succeed and
    /// the fourth is refused. Each success gives 50 imaginary and raises both the lifetime counter
    /// 小孩对话次数 and the daily one. Which line the child says depends on GameManager's packageFor.
    /// </summary>
    public void 请吃糖(OptionInfo info) {
        if (GlobalMemery.小孩单日对话 < 3 ) {
            // The gain comes before the line choice, so both package variants give the same 50
            // imaginary.
            Player.Instance.playerPropertise.GainImaginaryAndTalk(50);
            string[] wordList = {
                "我长大以后要成为科学家~~我要坐着自己发明的宇宙飞船遨游宇宙，和外星人握手。",
                "我想快快长大，想成为大哥哥一样的大男孩。。。",
                "为什么我不能像超人一样在天上飞呢。。。",
                "大哥哥，谢谢你的糖，来和我玩一会嘛。" };
            string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
            // Compares the enum value against PackageFor.ForCyrerio. That value draws from the
            // random pool; any other package gets the fixed line.
            if (GameManager.Instance.packageFor.Equals(PackageFor.ForCyrerio)) {
                DialogueManager.Instance.SayNobodyWordAndShowGain("小屁孩", words);
            }
            else {
                DialogueManager.Instance.SayNobodyWordAndShowGain("小屁孩", "我想玩4399游戏盒可是妈妈说玩时间长了对眼睛不好。");
            }
            // Both counters move together, but only the daily one is read by this gate.
            GlobalMemery.小孩对话次数++;
            GlobalMemery.小孩单日对话++;
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain("小屁孩", "今天和大哥哥玩好久了，先不跟大哥哥说了，我要自己玩去了。");
        }

    }

    /// <summary>
    /// Same three-per-counter pattern as 请吃糖, on 大叔单日对话. Each success gives 50 wisdom, costs 5
    /// happiness, shows one of eight lines, and raises both 大叔对话次数 and 大叔单日对话.
    /// </summary>
    public void 谈现实(OptionInfo info) {
        // Logs the lifetime counter before the gate, on every call, refused ones included.
        Debug.Log("GlobalMemery.大叔对话次数 " + GlobalMemery.大叔对话次数);
        if(GlobalMemery.大叔单日对话 < 3 ) {
            string[] wordList = {
                "年轻真好啊，想当年大叔我年轻的时候，也曾干劲十足，相信自己总有一天会成就一番事业。；但是现实总是残酷的，最终我们都活成了自己当初厌恶的样子啊。",
                "年轻人，你们现在可能看不起我这种大叔。但是过个十几年，你也会变成大叔的啊。；没办法，时间会磨平所有棱角。",
                "你以为大人就那么喜欢喝酒，把自己弄得臭气熏天，神志不清吗？；这一切都是没有办法啊年轻人，出来工作你就会明白了。",
                "珍惜当下吧，大学是一生中最美好的时光了。；多出去走走，认识更多更有趣的人，谈一场真诚的恋爱。；等你再老一点，这些都是奢望了。",
                "我这儿啊，天天吵着想快点长大。真的是，长大有什么好，日复一日重复的工作，还不完的房贷，真想这孩子永远不要走上我这条路。",
                "大叔我每次有空的时候，都会带儿子来母校转转，看着你们这些年轻人，就仿佛自己也还年轻一样。",
                "千万不要以为自己读了个大学就厉害了，现在社会上最不缺的就是大学生。；好多名校毕业的，也就是在人家公司上班，高级打工仔罢了。",
                "年轻人，听大叔一句话，做点不一样的事情，活得精彩一点。；不要把生活过得像别人的复制品一样，像大叔我一样，那太可悲了。"
            };
            string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
            Player.Instance.playerPropertise.GainWisdomAndTalk(50);
            Player.Instance.playerPropertise.HappinessLoseInfix(5);
            DialogueManager.Instance.SayNobodyWordAndShowGain("大叔", words);
            GlobalMemery.大叔对话次数++;
            GlobalMemery.大叔单日对话++;
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain("大叔", "年轻人，今天咱们说了很多了，我得去陪陪儿子了。");
        }
        
    }
    #endregion

    #region PublicBuildings

    

    /// <summary>
    /// Meal on the shared "吃过了" marker: 100 action points and 5 happiness, with the server as
    /// speaker.
    /// </summary>
    public void 牛排套餐(OptionInfo info) {
        if (!GlobalMemery.OneDayMemeryContains("吃过了")) {
            Timer.Instance.ActionPointRecover(100);
            Player.Instance.playerPropertise.HappinessRecover(5);
            string[] wordList = { "谢谢惠顾，这是您点的牛排，请慢用。", "这是您点的牛排，请问要黑椒酱，还是蘑菇酱？", "谢谢惠顾，希望您对我们的服务满意。" };
            string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
            DialogueManager.Instance.SayNobodyWordAndShowGain("服务员", words);
            GlobalMemery.OneDayMemeryStr.Add("吃过了");
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain("服务员", "这位同学，你今天似乎已经吃过了呢。本餐厅不容忍浪费食物哦。");
        }
    }

    /// <summary>
    /// Same as 牛排套餐, except the bonus is 5 health instead of 5 happiness.
    /// </summary>
    public void 海鲜盛宴(OptionInfo info) {
        if (!GlobalMemery.OneDayMemeryContains("吃过了")) {
            Timer.Instance.ActionPointRecover(100);
            Player.Instance.playerPropertise.HealthRecover(5);
            string[] wordList = { "十分感谢您的光临，这是您点的波士顿龙虾。", "谢谢惠顾，很少有学生会来我们餐厅呢，相比家里富有底蕴吧。", "顾客对这次用餐是否满意，如果可以的话能否给我们打一个五星好评？" };
            string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
            DialogueManager.Instance.SayNobodyWordAndShowGain("服务员", words);
            GlobalMemery.OneDayMemeryStr.Add("吃过了");
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain("服务员", "这位同学，你今天似乎已经吃过了呢。本餐厅不容忍浪费食物哦。");
        }
    }

    /// <summary>
    /// Blocked by the "肌肉拉伤" key in HealthBuffDic, like the gym equipment. The roll gives a plain
    /// run 4/6, the old man's praise (+3 happiness) 1/6, and found money through
    /// GainMoneyAndSay(100) 1/6. Each outcome's effect sits inside the timed callback.
    /// </summary>
    public void 跑步健身(OptionInfo info) {
        if(!GlobalMemery.HealthBuffDicContainKey("肌肉拉伤")) {
            // Applied outside the callback and before the roll, so every unblocked run gets this
            // +5 health whatever the outcome.
            Player.Instance.playerPropertise.HealthRecover(5);
            string[] noEventOrEvent = {
                "NoEvent", "NoEvent", "NoEvent", "NoEvent", "老人家事件", "捡到钱事件"
            };

            string[] wordList = { 
                "呼~呼~呼，运动过后真清爽啊。",
                "一边跑步一边欣赏优美的风景，确实是一钟享受呢。",
                "跑了好几圈了，好累啊，赶紧歇会。"
            };
            string result = noEventOrEvent[UnityEngine.Random.Range(0, noEventOrEvent.Length)];
            string content = wordList[UnityEngine.Random.Range(0, wordList.Length)];
            switch (result) {
                case "NoEvent":
                    Timer.Instance.ActionPointComsumeLong(
                        new Action(() => { 
                            DialogueManager.Instance.SayMyWordAndShowGain(content);
                        })
                        , "锻炼中"
                        );
                    break;
                case "老人家事件":
                    Timer.Instance.ActionPointComsumeLong(
                        new Action(() => {
                            Player.Instance.playerPropertise.HappinessRecover(3);
                            DialogueManager.Instance.SayWordAndEventOccur("老大爷", "年轻人，那么年轻就懂得锻炼身体是好事情啊。可别像爷爷我老了，连广场舞都跳不动了才后悔莫及啊。", "跑步途中，受到了一个老大爷的夸奖，有点小骄傲。");
                        })
                        , "锻炼中"
                        );
                    break;
                case "捡到钱事件":
                    Timer.Instance.ActionPointComsumeLong(
                        new Action(() => {
                            Player.Instance.GainMoneyAndSay(100);
                            DialogueManager.Instance.SayWordAndEventOccur("咦，这里怎么有一张百元大钞啊。。。莫不是某位童鞋掉的吧。", "跑步途中，捡到一百块钱。");
                        })
                        , "锻炼中"
                        );
                    break;
                default:
                    Debug.LogError("SomethingWrong");
                    break;
            }
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            // This refusal uses SayNobodyWordAndShowGain with the speaker name "我", not
            // SayMyWordAndShowGain.
            DialogueManager.Instance.SayNobodyWordAndShowGain("我", "肌肉拉伤啦，做不了这个。");
        }
    }


    #endregion

    #region RandomJobSpace

    /// <summary>
    /// Once-per-day timed job on the marker "临时兼职". It pays through GainMoneyByPartTimeJob(400) and
    /// costs 3 happiness. The marker is written inside the callback, after the pay.
    /// </summary>
    public void 临时兼职(OptionInfo info) {
        if (!GlobalMemery.OneDayMemeryContains("临时兼职")) {
            Timer.Instance.ActionPointComsumeLong(
                new Action(() => {
                    Player.Instance.GainMoneyByPartTimeJob(400);
                    Player.Instance.playerPropertise.HappinessLoseInfix(3);
                    DialogueManager.Instance.SayNobodyWordAndShowGain("服务员", "感谢你今天过来，真是帮了大忙了。");
                    GlobalMemery.OneDayMemeryStr.Add("临时兼职");
                })
            , "兼职中");
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain("服务员", "谢谢这位同学的帮忙，今天已经不需要人手了。");
        }
    }

    /// <summary>
    /// Open from SchoolYear.第二学年 on. The check uses enum order, so any earlier year is refused with
    /// the option's money and action points credited. After that, each visit is a timed class
    /// giving 250 wisdom, with no daily limit.
    /// </summary>
    public void 理科培训班(OptionInfo info) {
        if (GameManager.Instance.CurrentSchoolYear < SchoolYear.第二学年) {
            Player.Instance.GainMoney(info.MoneySpend);
            // Debug output of the action point amount about to be credited.
            Debug.Log("info.ActionPointComsume" + info.ActionPointComsume);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain("接待员", "不好意思，我们培训班只对有学科基础的同学开放，请二年级以后再来吧。");
        }
        else {
            Timer.Instance.ActionPointComsumeLong(
                new Action(() => {
                    Player.Instance.playerPropertise.GainWisdomAndTalk(250);
                    DialogueManager.Instance.SayWordAndEventOccur("虽然培训班是很贵，但是效果确实是有的阿。", "你参加完培训班，学到了很多。");
                })
                , "培训中");
        }
    }

    /// <summary>
    /// Same school-year gate as 理科培训班, but the class gives 250 through GainMenmeryAndTalk.
    /// </summary>
    public void 文科培训班(OptionInfo info) {
        if (GameManager.Instance.CurrentSchoolYear < SchoolYear.第二学年) {
            Player.Instance.GainMoney(info.MoneySpend);
            Debug.Log("info.ActionPointComsume" + info.ActionPointComsume);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain("接待员", "不好意思，我们培训班只对有学科基础的同学开放，请二年级以后再来吧。");
        }
        else {
            Timer.Instance.ActionPointComsumeLong(
                new Action(() => {
                    Player.Instance.playerPropertise.GainMenmeryAndTalk(250);
                    DialogueManager.Instance.SayWordAndEventOccur("虽然培训班是很贵，但是效果确实是有的阿。", "你参加完培训班，学到了很多。");
                })
                , "培训中");
        }
    }

    /// <summary>
    /// Open from SchoolYear.第三学年 on, with no daily limit. Each class adds a tenth of the current
    /// memory, imaginary and wisdom values, truncated by the int cast. For example, wisdom 1234
    /// gives 123, and any stat below 10 gives 0.
    /// </summary>
    public void 考研培训班(OptionInfo info) {
        if(GameManager.Instance.CurrentSchoolYear < SchoolYear.第三学年) {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain("培训助理", "对不起，我们培训班针对备战考研的同学，只对三年级以后的同学开放呢。");
        }
        else {
            Timer.Instance.ActionPointComsumeLong(
                new Action(() => {
                    // Each gain is read from its own stat, so the order of these three lines does
                    // not change the amounts.
                    Player.Instance.playerPropertise.GainMenmeryAndTalk((int)(Player.Instance.playerPropertise.GetMenmery*0.1f));
                    Player.Instance.playerPropertise.GainImaginaryAndTalk((int)(Player.Instance.playerPropertise.GetImaginary * 0.1f));
                    Player.Instance.playerPropertise.GainWisdomAndTalk((int)(Player.Instance.playerPropertise.GetWisdom * 0.1f));
                    DialogueManager.Instance.SayWordAndEventOccur("这些培训老师都是专业的啊，各个学科都很拿手。", "你参加完考研培训班，得到了全方面发展。");
                })
                , "培训中");
        }
    }

    /// <summary>
    /// Three-per-counter talk on 苏珊单日对话. Each success gives 3 charm and one of three lines shown as
    /// an event. After three, the option's cost is credited and 苏珊 declines.
    /// </summary>
    public void 尬聊(OptionInfo info) {
        if (GlobalMemery.苏珊单日对话 < 3) {
            string[] wordList = {
                "...Sorry, I didn't catch that. Could you repeat it?",
                "If your spoken English is not very good, we can speak Chinese.",
                "Sorry,我闷嗨四说中文吧，尼德spoken English is not very good,我停步栋。"
            };
            string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
            Player.Instance.playerPropertise.GainCharmAndTalk(3);
            DialogueManager.Instance.SayWordAndEventOccur("苏珊", words, "虽然你的英文说得磕磕绊绊，但是你勇敢地和外国人交流让你更加自信了。");
            GlobalMemery.苏珊单日对话++;
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain("苏珊", "I'm busy right now. Let's talk next time.");
        }
    }

    /// <summary>
    /// Needs the commodity "西装" according to InteractiveManager.IsCommodityOwn. Without it, the
    /// option's money and action points are credited and the player says why. With it, the timed
    /// job pays GainMoneyByPartTimeJob(300) and costs 5 happiness, with no daily limit.
    /// </summary>
    public void 销售兼职(OptionInfo info) {
        if (InteractiveManager.Instance.IsCommodityOwn("西装")) {
            Timer.Instance.ActionPointComsumeLong(
                new Action(() => {
                    Player.Instance.GainMoneyByPartTimeJob(300);
                    Player.Instance.playerPropertise.HappinessLoseInfix(5);
                    string[] wordList = {
                        "带客户到处跑真的累死了，我以后绝对不要当销售。。。",
                        "一整天都在对客户强颜欢笑，终于可以摘下面具了。",
                        "社畜的日子，真是不好过啊。"
                    };
                    string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
                    DialogueManager.Instance.SayWordAndEventOccur(words, "你跑完了今天的销售兼职，虽然累但也赚了挺多钱。");
                })
                , "兼职中");
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Debug.Log("info.ActionPointComsume" + info.ActionPointComsume);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayMyWordAndShowGain("这个兼职对着装有要求啊，我必须先买一套西装才能去做。");
        }
    }

    /// <summary>
    /// Charm of at least 100 unlocks a timed tutoring job that pays GainMoneyByPartTimeJob(500) and
    /// costs 3 happiness, with no daily limit. Lower charm is refused, with the option's cost
    /// credited.
    /// </summary>
    public void 家教兼职(OptionInfo info) {
        if (Player.Instance.playerPropertise.GetCharm >= 100) {
            Timer.Instance.ActionPointComsumeLong(
                new Action(() => {
                    Player.Instance.GainMoneyByPartTimeJob(500);
                    Player.Instance.playerPropertise.HappinessLoseInfix(3);
                    string[] wordList = {
                        "今天这个高中生，居然连sin45度等于多少都不知道。。。真是没救了。",
                        "嘛，今天教了个小女孩，超萌的，保护欲一下就上来了。",
                        "烦死了，学生不听话真是气死个人，现在终于懂得以前老师的感受了。"
                    };
                    string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
                    DialogueManager.Instance.SayWordAndEventOccur(words, "你完成了今天的家教，挣了一大笔钱。");
                })
                , "兼职中");
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Debug.Log("info.ActionPointComsume" + info.ActionPointComsume);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayMyWordAndShowGain("这个兼职写着要求形象上佳的同学，至少魅力100以上才接受，好难啊。");
        }
    }

    #endregion

    #region YobabeStatue

    /// <summary>
    /// No gate: +1 health and a fixed line on every use.
    /// </summary>
    public void 葛优躺(OptionInfo info) {
        Player.Instance.playerPropertise.HealthRecover(1);
        DialogueManager.Instance.SayMyWordAndShowGain("啊，好舒服，感觉一天的疲劳都被消除了。");
    }
    #endregion

    #region Restaurant

    /// <summary>
    /// Uses its own marker "吃过热狗了", so a hot dog neither blocks nor is blocked by the shared "吃过了"
    /// meals. Recovers 40 action points.
    /// </summary>
    public void 买热狗(OptionInfo info) {
        if (!GlobalMemery.OneDayMemeryContains("吃过热狗了")) {
            Timer.Instance.ActionPointRecover(40);
            string[] wordList = { "热狗是吧，好的好的，马上就烤好了。", "好嘞，马上给您拿，记得趁热吃哦。", "玩游戏肚子饿了是吧，来个热狗继续补充能量。" };
            string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
            DialogueManager.Instance.SayNobodyWordAndShowGain("网管", words);
            GlobalMemery.OneDayMemeryStr.Add("吃过热狗了");
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain("网管", "哎呀，似乎今天的热狗卖完了。已经没有了呢。");
        }


    }



    #endregion

    #region Internet

    /// <summary>
    /// Tournament open when InteractiveManager.lolRank is at least LOLRank.钻石 by enum order, and
    /// once per day through "打过网吧赛了". The marker is added right after the timed action is
    /// scheduled, outside the callback. Inside the callback, a score LOLCharm is built from the
    /// rank and from the relationship with 网瘾少女, and compared with 110, 90 and 70 to pick the prize
    /// tier. Every tier costs 3 health.
    /// </summary>
    public void 网吧赛(OptionInfo info) {
        if (InteractiveManager.Instance.lolRank >= LOLRank.钻石) {
            if (!GlobalMemery.OneDayMemeryContains("打过网吧赛了")) {
                Timer.Instance.ActionPointComsumeLong(
                    new Action(() => {
                        // Stays 0 when GetCharacter returns null, or when the relationship is none
                        // of the five listed values.
                        int CharmMoney = 0;
                        Character adouble = CharacterManager.Instance.GetCharacter("网瘾少女");
                        if (adouble != null) {
                            // Each relationship step is worth 1 here, from Stranger at 0 up to
                            // Lover at 4. It is scaled by 10 below.
                            switch (adouble.relationshipAndFavorite.GetRelationship) {
                                case Relationship.Stranger:
                                    CharmMoney = 0;
                                    break;
                                case Relationship.Friend:
                                    CharmMoney = 1;
                                    break;
                                case Relationship.GoodFriend:
                                    CharmMoney = 2;
                                    break;
                                case Relationship.BestFriend:
                                    CharmMoney = 3;
                                    break;
                                case Relationship.Lover:
                                    CharmMoney = 4;
                                    break;
                            }
                        }
                        // Score = rank enum value × 10 + relationship bonus × 10. For example, a
                        // rank with underlying value 8 plus GoodFriend (2) gives 80 + 20 = 100.
                        // That misses 110 but clears 90, so it wins the 400 prize.
                        int LOLCharm = (int)InteractiveManager.Instance.lolRank * 10 + CharmMoney*10;
                        //算法不能太严格，不然奖金没啥意义
                        if (LOLCharm >= 110) {
                            Player.Instance.GainMoneyAndSay(600);
                            Player.Instance.playerPropertise.HappinessRecover(4);
                            Player.Instance.playerPropertise.HealthLose(3);
                            DialogueManager.Instance.SayWordAndEventOccur("网管", "这位童鞋，你也太强悍了，恭喜你获得今天网吧赛的冠军！", "你获得网吧赛的冠军，得到了一大笔奖金。");
                        }
                        else if (LOLCharm >= 90) {
                            Player.Instance.GainMoneyAndSay(400);
                            Player.Instance.playerPropertise.HappinessRecover(3);
                            Player.Instance.playerPropertise.HealthLose(3);
                            DialogueManager.Instance.SayWordAndEventOccur("网管", "好可惜啊童鞋，就差一点点就夺冠了。；不过也很厉害啦，恭喜你获得今天网吧赛的亚军！", "你获得网吧赛的亚军，得到了不少奖金。");
                        }
                        else if (LOLCharm >= 70) {
                            Player.Instance.GainMoneyAndSay(200);
                            Player.Instance.playerPropertise.HappinessRecover(2);
                            Player.Instance.playerPropertise.HealthLose(3);
                            DialogueManager.Instance.SayWordAndEventOccur("网管", "童鞋，不错嘛，居然能进入咱们网吧赛的四强。来，这些奖金记得拿好哦。", "你进入了网吧赛四强，得到了一些奖金。");
                        }
                        else {
                            Player.Instance.GainMoneyAndSay(100);
                            Player.Instance.playerPropertise.HappinessRecover(1);
                            Player.Instance.playerPropertise.HealthLose(3);
                            DialogueManager.Instance.SayWordAndEventOccur("网管", "童鞋，可惜了，第一轮就被淘汰了，下次好好提高自己的技术再来吧。", "你网吧赛表现不好，只拿到了安慰奖。");
                        }
                    })
                , "比赛中");
                GlobalMemery.OneDayMemeryStr.Add("打过网吧赛了");
            }
            else {
                Player.Instance.GainMoney(info.MoneySpend);
                Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
                DialogueManager.Instance.SayNobodyWordAndShowGain("网管", "今天的网吧赛已经结束了，下次再来吧。");
            }
        }
        else {
            // Refused below 钻石. This check comes first, so the daily marker is never consulted for
            // such players.
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain("网管", "对不起呢，咱们网吧赛只接受钻石以上的选手报名，；多多提高自己的水平后再来吧～");
        }

    }

    /// <summary>
    /// Limited through GlobalMemery.OneDayCountContains with "求带" and 2; the body runs only when
    /// that returns true. In the timed callback, InteractiveManager.WinPiontGain(90, ref success)
    /// reports through success whether a promotion happened. Success brings the promotion message
    /// and 5 happiness; otherwise the plain win message and 3 happiness.
    /// </summary>
    public void 求带(OptionInfo info) {
        if (GlobalMemery.OneDayCountContains("求带", 2)) {
            Timer.Instance.ActionPointComsumeLong(
                new Action(() => {
                    // Starts false, so the non-promotion branch is taken unless WinPiontGain sets
                    // it.
                    bool success = false;
                    InteractiveManager.Instance.WinPiontGain(90, ref success);
                    if (success) {
                        Player.Instance.playerPropertise.HappinessRecover(5);
                        DialogueManager.Instance.SayWordAndEventOccur("大神", "哈哈，一不小心帮你带晋级了，开心吧。；放心，不会让你加价带。我可是很良心的。","大神带你晋级了，你很开心。");
                    }
                    else {
                        Player.Instance.playerPropertise.HappinessRecover(3);
                        DialogueManager.Instance.SayWordAndEventOccur("大神", "你看，简直不知道怎么输是不是。好了，记得帮我冲网费哦。","大神带你躺赢，一下子赢了好多局。");
                    }
                })
            , "游戏中");
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain("大神", "好啦，今天就带你这几局吧。我还得玩自己的号冲分呢。");
        }
    }


    /// <summary>
    /// Timed session with no gate: +6 happiness and 40 wisdom through GainWisdom, the variant
    /// without "AndTalk" that the other wisdom gains in this file use.
    /// </summary>
    public void 上机(OptionInfo info) {
        Timer.Instance.ActionPointComsumeLong(
            new Action(() => { 
                Player.Instance.playerPropertise.HappinessRecover(6);
                Player.Instance.playerPropertise.GainWisdom(40);
                string[] wordList = {
                "在网吧上机也太舒服了吧，电脑又好，座位又舒服",
                "唉，怎么一下子时间就到了。上网实在是太消磨时间了。",
                "如果能住在网吧就好了。。。但是这是不可能的呀。"
            };
                string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
                DialogueManager.Instance.SayMyWordAndShowGain(words);
            })
        ,"上网中");
    }

    /// <summary>
    /// Once per day on "坐过网吧沙发了". Recovers 20 action points at once, with no timed action.
    /// </summary>
    public void 打个盹(OptionInfo info) {
        if (!GlobalMemery.OneDayMemeryContains("坐过网吧沙发了")) {
            Timer.Instance.ActionPointRecover(20);
            string[] wordList = { "网吧里的沙发也是最高级的啊。一坐上去就让人想打盹了。。。", "哇，精力充沛～～", "唉。。。本来只想休息一下的，一不小心睡着了。" };
            string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
            DialogueManager.Instance.SayMyWordAndShowGain(words);
            GlobalMemery.OneDayMemeryStr.Add("坐过网吧沙发了");
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayMyWordAndShowGain("可不能再偷懒了，找点其他事情干吧。");
        }


    }

    #endregion

    #region WestStatus
    /// <summary>
    /// Needs charm of at least 50 first, then the daily marker "与杀马特说话" absent. A pass gives 100
    /// imaginary. The charm check runs first, so a low-charm player gets the charm refusal even
    /// after the talk has already happened that day.
    /// </summary>
    public void 讨论时尚(OptionInfo info) {
        if (Player.Instance.playerPropertise.GetCharm >= 50) {
            if (!GlobalMemery.OneDayMemeryContains("与杀马特说话")) {
                Player.Instance.playerPropertise.GainImaginaryAndTalk(100);
                string[] wordList = { "知道吗，真正的时尚就是叛逆，那种与世界为敌的感觉，最棒了。", "知道我这个发型多难保养嘛，每天早上我都得花四个小时保证它是最完美的形状。", "我就是时尚的代名词，集忧郁，孤独，反叛，美丽为一体，我真是完美啊。" };
                string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];

                DialogueManager.Instance.SayWordAndEventOccur(words, "你听了杀马特所崇尚的时尚，感觉这个世界真是无奇不有，长见识了。");
                GlobalMemery.OneDayMemeryStr.Add("与杀马特说话");
            }
            else {
                Player.Instance.GainMoney(info.MoneySpend);
                Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
                DialogueManager.Instance.SayNobodyWordAndShowGain("杀马特", "今天我已经教过你什么是时尚了，下次等我有心情再跟你说。");
            }
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain("杀马特", "我只和有魅力的人说话，等你魅力值50以上再来吧。");
        }


    }
    #endregion

    #region YobabeHouse

    public void 撸猫(OptionInfo info) {
        Player.Instance.playerPropertise.HappinessRecover(3);
        string[] wordList = {
                "为啥这只猫那么肥呢，真是吃太好了。",
                "不行，撸上瘾了，好想把它抱回宿舍。",
                "好软，好乖，撸着撸着感觉不开心的事情全部一股脑飞走了呢。"
            };
        string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
        DialogueManager.Instance.SayMyWordAndShowGain(words);
    }

    /// <summary>
    /// Once per day on "喝过酒了", which is separate from the "喝过了" drink marker. Gives +10 charm, -1
    /// health and +3 happiness. The marker is added before the line is shown; the refusal credits
    /// the option's cost.
    /// </summary>
    public void 高级鸡尾酒(OptionInfo info) {
        if (!GlobalMemery.OneDayMemeryContains("喝过酒了")) {
            string[] wordList = { "就这么一杯小酒，就要花那么多钱。。。我也想去学调酒师了。", "听说这叫b52轰炸机，超级烈的酒。", "这些鸡尾酒的名字都好好听，好有诗意啊。怪不得要卖那么贵。。" };
            string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
            Player.Instance.playerPropertise.GainCharmAndTalk(10);
            Player.Instance.playerPropertise.HealthLose(1);
            Player.Instance.playerPropertise.HappinessRecover(3);
            GlobalMemery.OneDayMemeryStr.Add("喝过酒了");
            DialogueManager.Instance.SayMyWordAndShowGain(words);
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayMyWord("今天不能再喝了，再喝就要醉了");
        }


    }

    /// <summary>
    /// Gated by OneDayCountContains("听过诉苦了", 3). When allowed: +40 wisdom, -3 happiness and one of
    /// three lines. The refusal uses SayNobodyWord, without the gain display.
    /// </summary>
    public void 听诉苦(OptionInfo info)
    {
        if (GlobalMemery.OneDayCountContains("听过诉苦了",3)){
            string[] words = {"唉，快过年了。又是身无分文回老家。；一年到头，又白忙活了。",
                        "我都三十了，成家立业这两边都没弄着。；看来是要打一辈子光棍了。",
                        "不是我不想找老婆，可是那些个相亲的女方，要求天那么高，又是要车又是要房的。；我一个农村打工的，哪里来那么多钱？"};
            var ranWords = words[UnityEngine.Random.Range(0, words.Length)];
            Player.Instance.playerPropertise.GainWisdomAndTalk(40);
            Player.Instance.playerPropertise.HappinessLoseInfix(3);
            DialogueManager.Instance.SayNobodyWordAndShowGain("买醉人", ranWords);
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWord("买醉人", "算了，年轻人，跟你说太多你也不懂。");
        }

    }

    #endregion

    #region XB'sHouse

    /// <summary>
    /// Wash on the shared "洗过衣服了" marker with a four-entry roll. The plain outcome (+1 health)
    /// comes 3/4 of the time; 1/4 also adds 5 code skill through GainCodeSkillAndTalk. The refusal
    /// credits action points only.
    /// </summary>
    public void 小胡洗衣服(OptionInfo info) {
        if (!GlobalMemery.OneDayMemeryContains("洗过衣服了")) {
            string[] noEventList = { "NoEvent", "NoEvent", "NoEvent", "聊天事件" };
            string[] wordList = { "还是家里好，有洗衣机真是太方便了。", "终于理解做家务的辛苦了，小时候爸妈真是不容易。", "把脏衣服洗的干干净净的过程，还是有成就感的。" };
            string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
            string noEvent = noEventList[UnityEngine.Random.Range(0, noEventList.Length)];

            switch (noEvent) {
                case "NoEvent":
                    Player.Instance.playerPropertise.HealthRecover(1);
                    DialogueManager.Instance.SayMyWordAndShowGain(words);
                    break;
                case "聊天事件":
                    Player.Instance.playerPropertise.HealthRecover(1);
                    Player.Instance.playerPropertise.GainCodeSkillAndTalk(5);
                    DialogueManager.Instance.SayWordAndEventOccur("神奇的一天，洗衣服的时候遇到了同学也在洗衣服。；然后在我们俩就开始在盥洗室聊起了编程作业。。。", "你在洗衣服的时候和同学讨论编程，收获了一些知识。");
                    break;
                default:
                    Debug.LogError("somethingWrong");
                    break;
            }

            GlobalMemery.OneDayMemeryStr.Add("洗过衣服了");
        }
        else {
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayMyWord("今天已经洗过衣服了。");
        }
    }
    #endregion

    #region MyHouse
    /// <summary>
    /// Repeatable timed activity until the neighbour complains. The marker "被楼下同学呵斥" is written
    /// only in the 1/3 complaint branch, so the plain 2/3 outcome (+1 health, +2 happiness) can
    /// repeat any number of times. The complaint gives +1 health and -2 happiness; afterwards,
    /// refusals credit action points only.
    /// </summary>
    public void 打篮球(OptionInfo info) {
        if (!GlobalMemery.OneDayMemeryContains("被楼下同学呵斥")) {
            Timer.Instance.ActionPointComsumeLong(
                new Action(() => {
                    string[] noEventList = { "NoEvent", "NoEvent", "楼下事件" };
                    string[] wordList = { "后仰跳投，三门命中！！！脑中臆想一下也挺开心的。", "我这样在宿舍练运球会不会被楼下的人打呀。。。算了，就练一会会。", "如果室友会打篮球就好了，就可以在宿舍练习过人了。" };
                    string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
                    string noEvent = noEventList[UnityEngine.Random.Range(0, noEventList.Length)];

                    switch (noEvent) {
                        case "NoEvent":
                            Player.Instance.playerPropertise.HealthRecover(1);
                            Player.Instance.playerPropertise.HappinessRecover(2);
                            DialogueManager.Instance.SayMyWordAndShowGain(words);
                            break;
                        case "楼下事件":
                            Player.Instance.playerPropertise.HealthRecover(1);
                            Player.Instance.playerPropertise.HappinessLoseInfix(2);
                            DialogueManager.Instance.SayWordAndEventOccur("楼下同学", "喂，楼上的你是不是有毛病啊，在宿舍打篮球，还让不让人休息啦！！", "你在宿舍打篮球，楼下同学感到很不满，你觉得很尴尬。");
                            // Only this branch writes the marker, so the gate closes only after a
                            // complaint.
                            GlobalMemery.OneDayMemeryStr.Add("被楼下同学呵斥");
                            break;
                        default:
                            Debug.LogError("somethingWrong");
                            break;
                    }
                })
                , "打篮球");
        }
        else {
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayMyWord("算了吧不打了，楼下今天有人在呢，再打篮球就要被打了。");
        }
    }

    /// <summary>
    /// Timed activity with no gate: +2 happiness always, and a 1/4 chance of +5 charm with the
    /// inspiration event.
    /// </summary>
    public void 玩吉他(OptionInfo info) {
        Timer.Instance.ActionPointComsumeLong(
            new Action(() => {
                string[] noEventList = { "NoEvent", "NoEvent", "NoEvent", "灵感事件" };
                string[] wordList = { "初中的时候，最喜欢玩的就是吉他了。可惜现在好久不玩，生疏了很多。", "《流动的云》真好听，可惜我弹不出那种空灵感。", "这是室友的吉他，所以不能经常拿来弹呀。或许我应该买把自己的吉他。" };
                string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
                string noEvent = noEventList[UnityEngine.Random.Range(0, noEventList.Length)];

                switch (noEvent) {
                    case "NoEvent":
                        Player.Instance.playerPropertise.HappinessRecover(2);
                        DialogueManager.Instance.SayMyWordAndShowGain(words);
                        break;
                    case "灵感事件":
                        Player.Instance.playerPropertise.HappinessRecover(2);
                        Player.Instance.playerPropertise.GainCharmAndTalk(5);
                        DialogueManager.Instance.SayWordAndEventOccur("越来越有弹吉他的感觉了，似乎找回了以前的技术呢。", "你感觉自己弹吉他的技术提高了，你愈发地自信了。");
                        break;
                    default:
                        Debug.LogError("somethingWrong");
                        break;
                }
            })
        , "弹吉他");
    }

    /// <summary>
    /// Talk with no gate. Three times in four it gives +15 wisdom and one of four roommate lines;
    /// otherwise daily wisdom growth rises by 5 through WisdomGainEverydayIncreasAndTalk.
    /// </summary>
    public void 聊聊(OptionInfo info) {
        string[] noEventList = { "NoEvent", "NoEvent", "NoEvent", "垂头丧气" };
        string[] wordList = { "我也想多参加班上的活动，可是很多人我都搭不上话。。。", "班里的大家都是学霸类型的，喜欢玩游戏刷番的人几乎没有。", "我感觉上学啊放假其实都没区别，不就是换了一个地方玩游戏而已。", "假期不想回家了，一回家见到爸妈就很烦。；他们见到我也烦，还是学校好。" };
        string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
        string noEvent = noEventList[UnityEngine.Random.Range(0, noEventList.Length)];
        switch (noEvent) {
            case "NoEvent":
                Player.Instance.playerPropertise.GainWisdomAndTalk(15);
                DialogueManager.Instance.SayNobodyWordAndShowGain("舍友", words);
                break;
            case "垂头丧气":
                Player.Instance.playerPropertise.WisdomGainEverydayIncreasAndTalk(5);
                DialogueManager.Instance.SayWordAndEventOccur("舍友", "唉，我也知道我天天颓废，经常挂科。；但是我就是这样的人啊，没有目标，无欲无求。；因为你想啊，什么都不追求的话，我不就是最富有的人嘛？", "听了你舍友颓废的观点，你暗暗下定决心以后绝不像他一样自我麻痹。");
                break;
            default:
                Debug.LogError("somethingWrong");
                break;
        }
    }



    #endregion

    #region SchoolCollege

    /// <summary>
    /// Same effect as 两荤两素: the shared "吃过了" marker, 50 action points, and the speaker taken from
    /// info.
    /// </summary>
    public void 小胡两荤两素(OptionInfo info) {
        if (!GlobalMemery.OneDayMemeryContains("吃过了")) {
            Timer.Instance.ActionPointRecover(50);
            string[] words = { "可以啊，小伙子就该吃多点。正是最好的时候。", "阿姨跟你说，这几个菜是最新鲜出炉的，还热乎着。", "这就对了，可别像那些小菇凉，整天说减肥减肥。；一天到晚饭都不吃，能好好学习嘛？" };
            string saywords = words[UnityEngine.Random.Range(0, words.Length)];
            DialogueManager.Instance.SayNobodyWordAndShowGain(info.CharacterOrItemName, saywords);
            GlobalMemery.OneDayMemeryStr.Add("吃过了");
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain(info.CharacterOrItemName, "小伙子啊，今天你都吃过了，不能浪费食物啊。");
        }

    }

    /// <summary>
    /// Largest canteen meal on "吃过了": 80 action points. The speaker is fixed as 大阿姨 rather than
    /// taken from info.
    /// </summary>
    public void 小胡三荤两素(OptionInfo info) {
        if (!GlobalMemery.OneDayMemeryContains("吃过了")) {
            Timer.Instance.ActionPointRecover(80);
            string[] wordList = { "同学，看你这体格就知道，肯定是经常运动吧。多吃点是对的。", "这几道菜阿姨最喜欢了，是大厨的拿手菜，别急，阿姨马上打给你啊。", "你说现在的小孩子，都懒得出门，整天吃外卖。卫生嘛？" };
            string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
            DialogueManager.Instance.SayNobodyWordAndShowGain("大阿姨", words);
            GlobalMemery.OneDayMemeryStr.Add("吃过了");
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain("大阿姨", "小伙子今天都吃过了呀，不能浪费食物啊。");
        }

    }

    /// <summary>
    /// Drink on "喝过了": +2 health only.
    /// </summary>
    public void 买酸奶(OptionInfo info) {
        if (!GlobalMemery.OneDayMemeryContains("喝过了")) {
            Player.Instance.playerPropertise.HealthRecover(2);
            string[] wordList = { "同学，这酸奶可不是超市里卖的酸奶，这是自己做的。绝对营养健康！", "大家都说喝酸奶助消化，这可不是乱说，阿姨亲身体会的。", "同学啊，虽然这酸奶喝的时候感觉怪怪的。;但是养成习惯了的话，那真的是一天不喝都不行!!" };
            string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
            DialogueManager.Instance.SayNobodyWordAndShowGain("小阿姨", words);
            GlobalMemery.OneDayMemeryStr.Add("喝过了");
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain("小阿姨", "哎哟，这位同学你不渴买什么饮料啊。");
        }

    }

    /// <summary>
    /// Drink on "喝过了": +1 health and +2 happiness, with two possible lines.
    /// </summary>
    public void 买龟苓膏(OptionInfo info) {
        if (!GlobalMemery.OneDayMemeryContains("喝过了")) {
            Player.Instance.playerPropertise.HealthRecover(1);
            Player.Instance.playerPropertise.HappinessRecover(2);
            string[] wordList = { "夏天到了，阿姨最喜欢热天的时候来碗龟苓膏了！", "唉，现在年轻人都喜欢喝什么奶茶啊，咖啡啊，蛋糕啊。。。我们传统的点心都不喜欢了！" };
            string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
            DialogueManager.Instance.SayNobodyWordAndShowGain("小阿姨", words);
            GlobalMemery.OneDayMemeryStr.Add("喝过了");
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain("小阿姨", "哎哟，这位同学你不渴买什么饮料啊。");
        }

    }

    /// <summary>
    /// No gate. Three times in four it gives 15 imaginary and one of four lines. Otherwise daily
    /// imaginary growth rises by 5 through ImaginaryGainEverydayIncreaseAndTalk.
    /// </summary>
    public void 夸赞(OptionInfo info) {
        string[] noEventList = {
                "NoEvent", "NoEvent", "NoEvent","教画画"
            };
        string[] wordList = {
                "对了，问你一下，你们这个年纪的男孩子都喜欢些什么呢。。。；别误会哈，我只是想送某个学弟一点小礼物。",
                "哈哈哈，别这样夸我了，其实我也只是业余水平而已啦。",
                "如果你也学画画的话，不出一年，其实就能画得比我好了。",
                "谢谢你，不过我还差得远呢，我的美术老师说我差一点天赋。。。真是很不甘心。"
            };
        string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
        string noEvent = noEventList[UnityEngine.Random.Range(0, noEventList.Length)];
        switch (noEvent) {
            case "NoEvent":
                Player.Instance.playerPropertise.GainImaginaryAndTalk(15);
                DialogueManager.Instance.SayNobodyWordAndShowGain("学姐", words);
                break;
            case "教画画":
                Player.Instance.playerPropertise.ImaginaryGainEverydayIncreaseAndTalk(5);
                DialogueManager.Instance.SayWordAndEventOccur("学姐", "嗯。。。你对画画那么感兴趣的话。；我来教你一些最基础的吧，首先从笔法开始。。。", 
                    "你对画画表现出强烈的兴趣，学姐好心地辅导了你一会。");
                break;
            default:
                Debug.LogError("somethingWrong");
                break;
        }
    }

    /// <summary>
    /// No gate. Three times in four it gives 20 imaginary. The 1/4 event always gives 3 happiness;
    /// the first time in a day, when "小伟请客" is absent, it also recovers 30 action points and writes
    /// that marker.
    /// </summary>
    public void 聊摄影(OptionInfo info) {
        string[] noEventList = {
                "NoEvent", "NoEvent", "NoEvent","说隐情"
            };
        string[] wordList = {
                "湖心岛这边的风景是全校最美的吧，所以一般大家都喜欢在这里摄影。",
                "一般的话，我比较喜欢拍风景。；但是最近我在这附近看到一个女孩。。。我觉得她真是比任何风景都要美。",
                "你也喜欢摄影吗？真好啊，你看起来就很有钱的样子，一定可以买很多镜头吧。",
                "最近我也在练习拍人像，可惜经常约不到模特。。。如果我能约到上次偶遇的那个画画的女孩就好了。"
            };
        string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
        string noEvent = noEventList[UnityEngine.Random.Range(0, noEventList.Length)];
        switch (noEvent) {
            case "NoEvent":
                Player.Instance.playerPropertise.GainImaginaryAndTalk(20);
                DialogueManager.Instance.SayNobodyWordAndShowGain("小伟", words);
                break;
            case "说隐情":
                // Nested once-per-day check inside the event. Later events on the same day keep
                // the happiness but skip the action point treat.
                if (!GlobalMemery.OneDayMemeryContains("小伟请客")) {
                    Player.Instance.playerPropertise.HappinessRecover(3);
                    Timer.Instance.ActionPointRecover(30);
                    DialogueManager.Instance.SayWordAndEventOccur("小伟", "嘛，我发现咱两挺聊得来的。我是这家餐厅的老顾客了，请你吃个点心吧。", "小伟慷慨地请你吃了个小点心，你感到很开心。");
                    GlobalMemery.OneDayMemeryStr.Add("小伟请客");
                }
                else {
                    Player.Instance.playerPropertise.HappinessRecover(3);
                    DialogueManager.Instance.SayWordAndEventOccur("小伟", "嘛，我发现咱两挺聊得来的。以后要多来找我哦，我经常来这里。", "小伟对你很热情，你感到很开心。");
                }
                break;
            default:
                Debug.LogError("somethingWrong");
                break;
        }
    }

    /// <summary>
    /// Same as 牛排套餐: "吃过了", 100 action points and 5 happiness.
    /// </summary>
    public void 小胡牛排套餐(OptionInfo info) {
        if (!GlobalMemery.OneDayMemeryContains("吃过了")) {
            Timer.Instance.ActionPointRecover(100);
            Player.Instance.playerPropertise.HappinessRecover(5);
            string[] wordList = { "谢谢光临，希望您对本次的服务满意。", "如果喜欢的话，欢迎下次光临。", "如果可以的话，希望多多将本餐厅推荐给你的朋友。" };
            string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
            DialogueManager.Instance.SayNobodyWordAndShowGain("服务员", words);
            GlobalMemery.OneDayMemeryStr.Add("吃过了");
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain("服务员", "对不起，本餐厅不支持浪费食物的行为。");
        }
    }

    /// <summary>
    /// Same as 海鲜盛宴: "吃过了", 100 action points and 5 health.
    /// </summary>
    public void 小胡海鲜盛宴(OptionInfo info) {
        if (!GlobalMemery.OneDayMemeryContains("吃过了")) {
            Timer.Instance.ActionPointRecover(100);
            Player.Instance.playerPropertise.HealthRecover(5);
            string[] wordList = { "现在的大学生，家庭条件都好好啊。", "欢迎下次光临。", "谢谢您的光临，请问可以给我们一个五星好评嘛？" };
            string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
            DialogueManager.Instance.SayNobodyWordAndShowGain("服务员", words);
            GlobalMemery.OneDayMemeryStr.Add("吃过了");
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain("服务员", "对不起，本餐厅不支持浪费食物的行为。");
        }

    }

    /// <summary>
    /// Drink on "喝过了" that recovers 50 action points, the most of any drink on that marker.
    /// </summary>
    public void 买杯咖啡(OptionInfo info) {
        if (!GlobalMemery.OneDayMemeryContains("喝过了")) {
            Timer.Instance.ActionPointRecover(50);
            string[] wordList = { "嘿嘿，我亲手做的咖啡拉花哦，好看吧。", "嗯。。。为什么我总觉得你身上有点熟悉的感觉呢。；总感觉你和经常光顾这里的某个男生好像啊。", "咖啡才是王道嘛，现在怎么大家都喝起了奶茶呢。。。虽然我这样两样都不喝。" };
            string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
            DialogueManager.Instance.SayNobodyWordAndShowGain("打工战士", words);
            GlobalMemery.OneDayMemeryStr.Add("喝过了");
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain("打工战士", "虽然我也很想为业绩考虑，但是我还是最讨厌浪费了。你明天再来吧。");
        }

    }

    #endregion

    #region ZZM'sHouse

    /// <summary>
    /// No gate. Five times in six it gives 3 happiness; the 1/6 bite event gives -2 happiness and
    /// -1 health.
    /// </summary>
    public void 投食(OptionInfo info) {
        string[] noEventList = {
                "NoEvent", "NoEvent", "NoEvent", "NoEvent", "NoEvent","咬到手"
            };
        string[] wordList = {
                "这只猫是无底洞嘛，不管我喂它多少它都立马吃得干干净净，怪不得长那么胖。",
                "趁它吃东西，可以好好撸一番了。真开心。",
                "吃完了手上的还一直看着我，我没有其它东西可以喂你了呀。"
            };
        string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
        string noEvent = noEventList[UnityEngine.Random.Range(0, noEventList.Length)];
        switch (noEvent) {
            case "NoEvent":
                Player.Instance.playerPropertise.HappinessRecover(3);
                DialogueManager.Instance.SayMyWordAndShowGain(words);
                break;
            case "咬到手":
                Player.Instance.playerPropertise.HappinessLoseInfix(2);
                Player.Instance.playerPropertise.HealthLose(1);
                DialogueManager.Instance.SayWordAndEventOccur("哎哟，痛痛痛，被它咬到手了。","在你投食的时候一不小心被咬到了手，万幸的是没有破皮。");
                break;
            default:
                Debug.LogError("somethingWrong");
                break;
        }
    }

    /// <summary>
    /// Shares the counter 皮皮单日对话 with 你谁啊, so the two together allow three talks. Three times in
    /// four it gives 25 wisdom; the 1/4 event gives 50 each to wisdom, imaginary and memory. A
    /// refusal credits the option's cost and uses SayNobodyWord.
    /// </summary>
    public void 在干嘛(OptionInfo info) {
        if(GlobalMemery.皮皮单日对话 < 3) {
            string[] noEventList = {
                "NoEvent", "NoEvent", "NoEvent","说真心话"
            };
            string[] wordList = {
                "我没在干嘛呀，就是在玩玩手机。",
                "好吧好吧，其实我在等人啦。。。；经常会有个女孩子在这附件出现，我今天过来看看她在吗。",
                "对了，你问我这个干什么啊。；好像我们之前也没见过呀。"
            };
            string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
            string noEvent = noEventList[UnityEngine.Random.Range(0, noEventList.Length)];
            // Raised before the outcome switch, so every allowed call uses a slot, whatever the
            // roll.
            GlobalMemery.皮皮单日对话++;
            switch (noEvent) {
                case "NoEvent":
                    Player.Instance.playerPropertise.GainWisdomAndTalk(25);
                    DialogueManager.Instance.SayNobodyWordAndShowGain("皮皮", words);
                    break;
                case "说真心话":
                    Player.Instance.playerPropertise.GainWisdomAndTalk(50);
                    Player.Instance.playerPropertise.GainImaginaryAndTalk(50);
                    Player.Instance.playerPropertise.GainMenmeryAndTalk(50);
                    DialogueManager.Instance.SayWordAndEventOccur("皮皮", "对了，你也有这样的经历对吗，就是梦见自己是游戏里的人，然后被人操控着。。。；我做过无数次这样的梦了，我们是不是有点奇怪。", 
                        "你得知皮皮有过和自己相同的经历后，你对这个世界的认知。。。产生了一些怀疑。");
                    break;
                default:
                    Debug.LogError("somethingWrong");
                    break;
            }
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWord("皮皮", "不要问我那么多次同样的问题啊，我没那么闲。");
        }
    }
    #endregion

    #region AMHouse

    /// <summary>
    /// Gated by OneDayCountContains("拍马屁", 3). It then reads the raw OneDayCount entry: when that
    /// entry is exactly 3, the player gets GainMoneyAndSay(150) with an event; otherwise one of
    /// three lines. If the key is absent, the allowed branch shows nothing at all.
    /// </summary>
    public void 拍马屁(OptionInfo info)
    {
        if (GlobalMemery.OneDayCountContains("拍马屁", 3))
        {
            // Checking ContainsKey before the indexer avoids the lookup failure a dictionary
            // raises for a missing key.
            if (GlobalMemery.OneDayCount.ContainsKey("拍马屁"))
            {
                // Exact equality, so only the call on which the stored count reads 3 pays out.
                if (GlobalMemery.OneDayCount["拍马屁"] == 3)
                {
                    Player.Instance.GainMoneyAndSay(150);
                    DialogueManager.Instance.SayWordAndEventOccur("阿文哥", "小。。。小子，你说这句话。。。中听！！；哥今儿高兴，这几百块给。。。给你，去帮哥买包烟,剩下的钱都。。都归你！", 
                        "你拿着阿文哥给你的钱去买了烟，买完之后还剩下一百五。");
                }
                else
                {
                    string[] noEventList = {
                        "NoEvent", "NoEvent", "NoEvent", "送钱事件"
                    };
                    string[] wordList = {
                        "年轻人，看。。。看到了没，只要有钱，只要长得。。。得帅，大学妞自己就会找上门来。；这就是。。。是社会的真实。",
                        "那肯定，像哥这样的精。。精英分子，那是追随者数。。。数都数不过来。",
                        "唉，哥也烦。。。啊，你说老天他为。。。为啥给了我这一副好。。。好看的皮囊呢？"
                    };
                    string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
                    string noEvent = noEventList[UnityEngine.Random.Range(0, noEventList.Length)];
                    DialogueManager.Instance.SayNobodyWordAndShowGain("阿文哥", words);
                }
            }
        }
        else
        {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain("阿文哥", "没看到老子在。。。忙着吗！一边去！");
        }
        
    }
    #endregion

    #region SchoolOfArtHouse

    /// <summary>
    /// No gate. Four times in five it gives 2 happiness and 20 imaginary; the 1/5 tourist event
    /// gives the same two gains plus 3 charm.
    /// </summary>
    public void 拍张照(OptionInfo info)
    {
        string[] noEventList = {
                "NoEvent", "NoEvent", "NoEvent", "NoEvent","帮忙拍照事件"
            };
        string[] wordList = {
                "哇，樱花真是很美啊。真想多拍几张。",
                "这张构图不错，感觉拍照技术有进步。",
                "很羡慕那些能把照片拍得很美的人哪，真是有一双发现美的眼睛。"
            };
        string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
        string noEvent = noEventList[UnityEngine.Random.Range(0, noEventList.Length)];
        switch (noEvent) {
            case "NoEvent":
                Player.Instance.playerPropertise.HappinessRecover(2);
                Player.Instance.playerPropertise.GainImaginaryAndTalk(20);
                DialogueManager.Instance.SayMyWordAndShowGain(words);
                break;
            case "帮忙拍照事件":
                Player.Instance.playerPropertise.GainImaginaryAndTalk(20);
                Player.Instance.playerPropertise.HappinessRecover(2);
                Player.Instance.playerPropertise.GainCharmAndTalk(3);
                DialogueManager.Instance.SayWordAndEventOccur("游客", "同学你好呀，这个樱花大道实在是太美了，能不能帮我们拍一张呢？", "你帮游客拍了一张好看的照片，游客似乎对你们学校的印象更好了。");
                break;
            default:
                Debug.LogError("somethingWrong");
                break;
        }
    }
    #endregion

    #region Garden

    /// <summary>
    /// Timed practice with no gate. Three times in four it gives 3 health and 1 charm. The other
    /// 1/4 raises the basketball win rate by 10 through InteractiveManager.胜率提高 and gives no stat
    /// gain.
    /// </summary>
    public void 练习投篮(OptionInfo info)
    {
        Timer.Instance.ActionPointComsumeLong(
            new Action(() => { 
                string[] noEventList = {
                    "NoEvent", "NoEvent", "NoEvent", "技术提高事件"
                };
                string[] wordList = {
                    "嘿！后仰跳投。。。。额，三不沾了，尴尬。",
                    "多练练投篮，下次篮球赛没准能拿个好名次。",
                    "呼~练得手都算了，休息一会把。"
                };
                string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
                string noEvent = noEventList[UnityEngine.Random.Range(0, noEventList.Length)];
                switch (noEvent) {
                    case "NoEvent":
                        Player.Instance.playerPropertise.HealthRecover(3);
                        Player.Instance.playerPropertise.GainCharmAndTalk(1);
                        DialogueManager.Instance.SayMyWordAndShowGain(words);
                        break;
                    case "技术提高事件":
                        InteractiveManager.Instance.胜率提高(10);
                        DialogueManager.Instance.SayWordAndEventOccur("今天连着进了好多个三分，我是不是命中率提高了？", "经过你刻苦练习，你的篮球技术提高了。");
                        break;
                    default:
                        Debug.LogError("somethingWrong");
                        break;
                }
            })
        , "练投篮");

    }

    /// <summary>
    /// Repeatable until a cramp. The marker "肌肉抽筋" is written only in the 1/4 cramp branch, which
    /// costs 3 happiness; the 3/4 plain outcome gives 4 health and 3 charm. This marker lives in
    /// the day's memory, separate from the HealthBuffDic strain that gates the gym equipment.
    /// </summary>
    public void 引体向上(OptionInfo info)
    {
        if (!GlobalMemery.OneDayMemeryContains("肌肉抽筋")) {
            Timer.Instance.ActionPointComsumeLong(
                new Action(() => {
                    string[] noEventList = {
                    "NoEvent", "NoEvent", "NoEvent", "肌肉抽筋"
                };
                    string[] wordList = {
                    "呼~呼~呼~做引体向上好累啊。手都开始酸痛了。",
                    "哇，今天做引体向上的次数又破纪录了，真棒，每天都在进步。",
                    "从最开始的只能做个位数，现在已经几十个随便做了，成就感满满。"
                };
                    string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
                    string noEvent = noEventList[UnityEngine.Random.Range(0, noEventList.Length)];
                    switch (noEvent) {
                        case "NoEvent":
                            Player.Instance.playerPropertise.HealthRecover(4);
                            Player.Instance.playerPropertise.GainCharmAndTalk(3);
                            DialogueManager.Instance.SayMyWordAndShowGain(words);
                            break;
                        case "肌肉抽筋":
                            Player.Instance.playerPropertise.HappinessLoseInfix(3);
                            DialogueManager.Instance.SayWordAndEventOccur("哎哟。。。好痛好痛。一不小心手臂抽筋了。。。要哭了。", "你一不小心手臂抽筋了，今天最好还是不要再练引体向上了。");
                            // Only the cramp writes the marker, so plain sessions never close the
                            // gate.
                            GlobalMemery.OneDayMemeryStr.Add("肌肉抽筋");
                            break;
                        default:
                            Debug.LogError("somethingWrong");
                            break;
                    }
                })
            , "锻炼中");
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayMyWordAndShowGain("今天练得肌肉抽筋了。。。还是休息一天再来吧。");
        }

    }

    /// <summary>
    /// Once per day on "比赛结束", written inside the callback. A Get篮球赛胜率 above 50 wins 20 charm,
    /// otherwise 10, and both outcomes give 6 health. The test is strict, so a rate of exactly 50
    /// takes the losing branch.
    /// </summary>
    public void 参加比赛(OptionInfo info)
    {
        if (!GlobalMemery.OneDayMemeryContains("比赛结束")) {
            Timer.Instance.ActionPointComsumeLong(
                new Action(() => { 
                    if(InteractiveManager.Instance.Get篮球赛胜率 > 50) {
                        Player.Instance.playerPropertise.GainCharmAndTalk(20);
                        Player.Instance.playerPropertise.HealthRecover(6);
                        DialogueManager.Instance.SayWordAndEventOccur("裁判", "恭喜你们，获得了本次街头篮球争霸赛的优胜奖！", "你获得了街头篮球赛的优胜奖，你感受到了观众们的喝彩和欢呼。");
                    }
                    else {
                        Player.Instance.playerPropertise.GainCharmAndTalk(10);
                        Player.Instance.playerPropertise.HealthRecover(6);
                        DialogueManager.Instance.SayWordAndEventOccur("裁判", "可惜啊，你们不敌其它对手被淘汰了，不要气馁，欢迎下次参与！", "你虽然被淘汰了，但你感觉自己的发挥还是很不错的，大家也很认同你的篮球技巧。");
                    }
                    GlobalMemery.OneDayMemeryStr.Add("比赛结束");
                })
            ,"比赛中");
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain("裁判", "比赛已经结束了，下次再来吧。");
        }

    }

    #endregion

    #region Shop

    /// <summary>
    /// Gated by OneDayCountContains("练口语", 3). Every allowed talk gives 30 memory; the 1/4 praise
    /// event adds 5 happiness and shows as an event.
    /// </summary>
    public void 练口语(OptionInfo info)
    {
        if (GlobalMemery.OneDayCountContains("练口语", 3)) {
            string[] noEventList = {
                "NoEvent", "NoEvent", "NoEvent","被夸"
            };
            string[] wordList = {
                "Wow,your English is so good, it’s very pleasant to chat with you.",
                "Yeah,I think China is a good place,I enjoy the life here.",
                "It’s not easy to stay in China as a foreigner, so you guys are really born in a good country."
            };
            string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
            string noEvent = noEventList[UnityEngine.Random.Range(0, noEventList.Length)];
            switch (noEvent) {
                case "NoEvent":
                    Player.Instance.playerPropertise.GainMenmeryAndTalk(30);
                    DialogueManager.Instance.SayNobodyWordAndShowGain("苏珊", words);
                    break;
                case "被夸":
                    Player.Instance.playerPropertise.HappinessRecover(5);
                    Player.Instance.playerPropertise.GainMenmeryAndTalk(30);
                    DialogueManager.Instance.SayWordAndEventOccur("苏珊", "It’s really pleasant to chat with you,I hope you can come back to me later.", "你和苏珊聊得很开心，你感觉你们成为了真正的好朋友。");
                    break;
                default:
                    Debug.LogError("somethingWrong");
                    break;
            }
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayMyWordAndShowGain("下次再来找苏珊吧。");
        }

    }
    #endregion

    #region SuZhu'sHome

    /// <summary>
    /// No gate. Three times in four it gives 15 imaginary; the 1/4 advice event gives 10 charm
    /// instead.
    /// </summary>
    public void 注意形象(OptionInfo info)
    {
        string[] noEventList = {
                "NoEvent", "NoEvent", "NoEvent", "学长的教导"
            };
        string[] wordList = {
                "哈？我们不认识吧，我干什么是我自己的事情，难道还要你管？",
                "哎哟，好学弟，就让学长再沙发上休息一会行不，昨晚宿醉真的是头疼。",
                "别烦我，我要赶紧睡会，今晚还约了美女去酒吧蹦迪呢。"
            };
        string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
        string noEvent = noEventList[UnityEngine.Random.Range(0, noEventList.Length)];
        switch (noEvent) {
            case "NoEvent":
                Player.Instance.playerPropertise.GainImaginaryAndTalk(15);
                DialogueManager.Instance.SayNobodyWordAndShowGain("学长", words);
                break;
            case "学长的教导":
                Player.Instance.playerPropertise.GainCharmAndTalk(10);
                DialogueManager.Instance.SayWordAndEventOccur("学长", "唉，我真的是服了你了，不要那么刻板嘛。漂亮的女孩子都不会喜欢你这种类型的。；学长好心教导你，像我这样潇潇洒洒，才叫做有魅力。",
                    "你听了学长的一番话，觉得也不是没有道理。");
                break;
            default:
                Debug.LogError("somethingWrong");
                break;
        }
    }

    /// <summary>
    /// Once per day on "休息过了". The 20 action points are recovered inside the timed callback, and
    /// the marker is written there too.
    /// </summary>
    public void 休息(OptionInfo info)
    {
        if (!GlobalMemery.OneDayMemeryContains("休息过了")) {
            Timer.Instance.ActionPointComsumeLong(
                new Action(() => { 
                    Timer.Instance.ActionPointRecover(20);
                    DialogueManager.Instance.SayMyWordAndShowGain("这个沙发真是舒服，小憩一会立马有精神了。");
                    GlobalMemery.OneDayMemeryStr.Add("休息过了");
                })
            , "休息一会");
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayMyWordAndShowGain("刚刚休息过了，总不能天天瘫在沙发上吧，找点其它事干吧。");
        }

    }
    #endregion

    #region MusicRoom

    /// <summary>
    /// Gated by OneDayCountContains("听钢琴", 3) and timed. Every outcome gives 20 memory and 20
    /// imaginary, and the 1/4 event adds 10 code skill.
    /// </summary>
    public void 聆听(OptionInfo info)
    {
        if (GlobalMemery.OneDayCountContains("听钢琴",3)) {
            Timer.Instance.ActionPointComsumeLong(
                new Action(() => { 
                    string[] noEventList = {
                    "NoEvent", "NoEvent", "NoEvent", "通感"
                };
                    string[] wordList = {
                    "现在弹的这首是《卡农》吧，音符流畅，感情投入，这位演奏者是音乐学院的嘛，弹得那么好。",
                    "听出来了，这首是《夜的钢琴曲》，我前段时间一直在单曲循环，他弹得真好。",
                    "弹的那么好听，感染到我了，我也想去学钢琴。。。不要拦我。"
                };
                    string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
                    string noEvent = noEventList[UnityEngine.Random.Range(0, noEventList.Length)];
                    switch (noEvent) {
                        case "NoEvent":
                            Player.Instance.playerPropertise.GainMenmeryAndTalk(20);
                            Player.Instance.playerPropertise.GainImaginaryAndTalk(20);
                            DialogueManager.Instance.SayWordAndEventOccur(words, "经过音乐的洗涤，你感觉头脑灵光，神清气爽。。。");
                            break;
                        case "通感":
                            Player.Instance.playerPropertise.GainMenmeryAndTalk(20);
                            Player.Instance.playerPropertise.GainImaginaryAndTalk(20);
                            Player.Instance.playerPropertise.GainCodeSkillAndTalk(10);
                            DialogueManager.Instance.SayWordAndEventOccur("嗯。。他敲打琴键的样子，和我码代码时敲打键盘的有异曲同工之妙啊。", "你从演奏者优雅的弹奏中。。。领悟了一些编程的精髓。或许这就是所谓的通感吧。");
                            break;
                        default:
                            Debug.LogError("somethingWrong");
                            break;
                    }
                })
            , "聆听");
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayMyWordAndShowGain("钢琴演奏差不多结束了，还是去其他地方看看。");
        }

    }
    #endregion

    #region XBSchool

    /// <summary>
    /// Limited by the counter 考研培训次数 below 3. 菲菲考研培训班 shares this counter but stops at 2. After
    /// that, SchoolYear.第三学年 or later is required. The callback rolls Random.value above 0.8, about
    /// one time in five, for a gain of a fifth of each of memory, imaginary and wisdom; otherwise
    /// each stat gets a flat 450. The counter rises in the callback, so a call refused for school
    /// year uses no slot.
    /// </summary>
    public void 小胡考研培训班(OptionInfo info)
    {
        if (GlobalMemery.考研培训次数 < 3) {
            if (GameManager.Instance.CurrentSchoolYear < SchoolYear.第三学年) {
                Player.Instance.GainMoney(info.MoneySpend);
                Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
                DialogueManager.Instance.SayNobodyWordAndShowGain("培训助理", "对不起，我们培训班针对备战考研的同学，只对三年级以后的同学开放呢。");
            }
            else {
                Timer.Instance.ActionPointComsumeLong(
                    new Action(() => {
                        // Worked example: with wisdom 3000, the lucky roll gives 600 against the
                        // flat 450. The percentage branch pays more only once a stat is above
                        // 2250.
                        if (UnityEngine.Random.value > 0.8f) {
                            Player.Instance.playerPropertise.GainMenmeryAndTalk((int)(Player.Instance.playerPropertise.GetMenmery * 0.2f));
                            Player.Instance.playerPropertise.GainImaginaryAndTalk((int)(Player.Instance.playerPropertise.GetImaginary * 0.2f));
                            Player.Instance.playerPropertise.GainWisdomAndTalk((int)(Player.Instance.playerPropertise.GetWisdom * 0.2f));
                            DialogueManager.Instance.SayWordAndEventOccur("感觉今天顿悟了许多，培训贵不是没有道理的啊。", "你参加完考研培训班后得到了顿悟，全属性提高百分之二十。");
                        }
                        else {
                            Player.Instance.playerPropertise.GainMenmeryAndTalk(450);
                            Player.Instance.playerPropertise.GainImaginaryAndTalk(450);
                            Player.Instance.playerPropertise.GainWisdomAndTalk(450);
                            DialogueManager.Instance.SayWordAndEventOccur("这些培训老师都是专业的啊，各个学科都很拿手。", "你参加完考研培训班，得到了全方面发展。");
                        }
                        // Raised inside the callback, after the gains, in both roll outcomes.
                        GlobalMemery.考研培训次数++;
                    })
                    , "培训中");
            }
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain("培训助理", "今天的课程已经全部结束了，请明天再来呢。");
        }
    }

    /// <summary>
    /// Once per day on "编程培训结束". Gives 80 each to wisdom, memory and imaginary plus 30 code skill.
    /// The marker is written inside the callback, before the line is shown.
    /// </summary>
    public void 编程培训班(OptionInfo info)
    {
        if (!GlobalMemery.OneDayMemeryContains("编程培训结束")) {
            Timer.Instance.ActionPointComsumeLong(
                new Action(() => { 
                    Player.Instance.playerPropertise.GainWisdomAndTalk(80);
                    Player.Instance.playerPropertise.GainMenmeryAndTalk(80);
                    Player.Instance.playerPropertise.GainImaginaryAndTalk(80);
                    Player.Instance.playerPropertise.GainCodeSkillAndTalk(30);
                    GlobalMemery.OneDayMemeryStr.Add("编程培训结束");
                    DialogueManager.Instance.SayWordAndEventOccur("果然，参加培训班才是学编程最速成的方法呢，怪不得好多其它专业的同学都来报名。", 
                        "你参加完编程培训班，编程水平得到了提高。");
                })
            , "培训中");
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain("接待员", "今天的课程已经结束了，请明天再来呢。");
        }
    }
    #endregion

    #region FeiFeiTheStreet

    /// <summary>
    /// Once per day on "逛过衣服了". The marker is added right after ActionPointComsumeLong is called,
    /// outside the callback. The callback gives 3 happiness and 10 charm.
    /// </summary>
    public void 逛衣服(OptionInfo info)
    {
        if (!GlobalMemery.OneDayMemeryContains("逛过衣服了")) {
            Timer.Instance.ActionPointComsumeLong(
                new Action(() => {
                    string[] wordList = {
                        "下次不能随随便便就来这种地方，，，控制不住记几啊。。钱包一下子就憋了。。",
                        "店里面的服务员都太热心肠了。。搞得我都不好意思空手出来。",
                        "呜呜呜，好喜欢里面的一件衣服，下次去做点兼职，争取自己把它买下来。"
                    };
                    string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
                    Player.Instance.playerPropertise.HappinessRecover(3);
                    Player.Instance.playerPropertise.GainCharmAndTalk(10);
                    DialogueManager.Instance.SayMyWordAndShowGain(words);
                })
            , "逛街中");
            // Written at scheduling time, not in the callback as most timed handlers here do.
            GlobalMemery.OneDayMemeryStr.Add("逛过衣服了");
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayMyWord("刚刚来过这家店了，去其他店看看吧。");
        }
    }

    /// <summary>
    /// Same shape on "逛过花店了": 4 happiness and 3 charm, with the marker written after scheduling.
    /// </summary>
    public void 逛花店(OptionInfo info)
    {
        if (!GlobalMemery.OneDayMemeryContains("逛过花店了"))
        {
            Timer.Instance.ActionPointComsumeLong(
                new Action(() => { 
                    string[] wordList = {
                        "花店简直就是仙境呀～花儿一朵朵地，包装得超级精致！",
                        "买几朵花花会宿舍养着，每天看一眼心情就会好起来吧。"
                    };
                    string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
                    Player.Instance.playerPropertise.HappinessRecover(4);
                    Player.Instance.playerPropertise.GainCharmAndTalk(3);
                    DialogueManager.Instance.SayMyWordAndShowGain(words);
                })
            , "逛街中");
            GlobalMemery.OneDayMemeryStr.Add("逛过花店了");
            }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayMyWord("刚刚来过这家店了，去其他店看看吧。");
        }
    }

    /// <summary>
    /// Same shape on "逛过书店": 100 memory and 3 charm, with the marker written after scheduling.
    /// </summary>
    public void 逛书店(OptionInfo info)
    {
        if (!GlobalMemery.OneDayMemeryContains("逛过书店")) {
            Timer.Instance.ActionPointComsumeLong(
                new Action(() => {
                    string[] wordList = {
                        "以前还很喜欢在书店里看书，一呆就是一个下午。；现在电脑和手机那么普及，就很少来书店了。",
                        "这家书店的装修我好喜欢哦，感觉很能让人安静下来看书的感觉。",
                        "我好喜欢这家书店，可惜好像店里并没有多少客人的样子。。。；希望老板能够坚持下去。。。不要倒闭。"
                    };
                    string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
                    Player.Instance.playerPropertise.GainMenmeryAndTalk(100);
                    Player.Instance.playerPropertise.GainCharmAndTalk(3);
                    DialogueManager.Instance.SayMyWordAndShowGain(words);
                })
            , "逛街中");
            GlobalMemery.OneDayMemeryStr.Add("逛过书店");
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayMyWord("刚刚来过这家店了，去其他店看看吧。");
        }
    }
    #endregion

    #region FeiFei's Dormitory

    /// <summary>
    /// Wash on the shared "洗过衣服了" marker. Four times in five it gives 1 health; the 1/5 branch
    /// costs 2 happiness and shows as an event. The refusal credits action points only.
    /// </summary>
    public void 菲菲洗衣服(OptionInfo info) {
        if (!GlobalMemery.OneDayMemeryContains("洗过衣服了")) {
            string[] noEventList = { "NoEvent", "NoEvent","NoEvent", "NoEvent", "聊天事件" };
            string[] wordList = { "勤洗衣服，做个贤惠的女孩纸~~~。", "还是得按时洗衣服呢，白白净净的衣服才好看~" };
            string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
            string noEvent = noEventList[UnityEngine.Random.Range(0, noEventList.Length)];

            switch (noEvent) {
                case "NoEvent":
                    Player.Instance.playerPropertise.HealthRecover(1);
                    DialogueManager.Instance.SayMyWordAndShowGain(words);
                    break;
                case "聊天事件":
                    Player.Instance.playerPropertise.HappinessLoseInfix(2);
                    DialogueManager.Instance.SayWordAndEventOccur("啊！好痛哦！不小心把手给擦破了，呜呜呜~~。", "你在洗衣服的时候不小心把手弄破了。");
                    break;
                default:
                    Debug.LogError("somethingWrong");
                    break;
            }

            GlobalMemery.OneDayMemeryStr.Add("洗过衣服了");
        }
        else {
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayMyWord("差点忘了，今天已经洗过衣服了。");
        }
    }

    /// <summary>
    /// Once per day on "抱过玩偶了": +2 happiness. The refusal credits action points only.
    /// </summary>
    public void 抱抱玩偶(OptionInfo info) {
        if (!GlobalMemery.OneDayMemeryContains("抱过玩偶了")) {
            string[] wordList = { "在家的时候一个人睡，每天都得抱着小熊才能入睡。", "这只小熊陪了我好多年呢。。。所以还是把它从家里带到学校来了。", "嗯。。。还是熟悉的味道，抱着它就感觉仿佛回到了家里呢。" };
            string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
            Player.Instance.playerPropertise.HappinessRecover(2);
            DialogueManager.Instance.SayMyWordAndShowGain(words);
            GlobalMemery.OneDayMemeryStr.Add("抱过玩偶了");
        }
        else {
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayMyWord("现在不太想做这个呢，去看看有什么其他的事情可以干吧。");
        }
    }

    /// <summary>
    /// Sweep on the "扫过地了" marker shared with 扫地: +2 happiness, with no roll. The refusal credits
    /// action points only.
    /// </summary>
    public void 菲菲扫把(OptionInfo info) {
        if (!GlobalMemery.OneDayMemeryContains("扫过地了")) {
            string[] wordList = { "哇，大扫除后宿舍一下子亮堂了，我真贤惠~", "隔壁寝室真的好干净，好温馨，我要向他们看齐。", "阿姨这周给我们的寝室卫生打分好低哦。。。得更加注意卫生才行。" };
            string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
            Player.Instance.playerPropertise.HappinessRecover(2);
            DialogueManager.Instance.SayMyWordAndShowGain(words);
            GlobalMemery.OneDayMemeryStr.Add("扫过地了");
        }
        else {
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayMyWord("今天已经扫过地啦，我真棒。");
        }
    }
    #endregion

    #region FeiFei's Restaurant

    /// <summary>
    /// Meal on "吃过了": 40 action points. A success speaks as info.CharacterOrItemName, while the
    /// refusal uses the fixed name 大阿姨.
    /// </summary>
    public void 菲菲一荤一素(OptionInfo info) {
        if (!GlobalMemery.OneDayMemeryContains("吃过了")) {
            Timer.Instance.ActionPointRecover(40);
            string[] noEventOrEvent = { "姑娘哟，可真是吃得太少了。听阿姨的，下次吃多点，对身体好。", "小姑娘，女孩子家的，身体最重要。才吃一个菜哪行？多吃点抵抗力也强一些呀！", "怎么才吃那么点？不成啊小姑娘。你得学阿姨，每餐吃四两饭，身体倍儿棒，你看，阿姨还有肌肉呢！" };

            string words = noEventOrEvent[UnityEngine.Random.Range(0, noEventOrEvent.Length)];
            DialogueManager.Instance.SayNobodyWordAndShowGain(info.CharacterOrItemName, words);
            GlobalMemery.OneDayMemeryStr.Add("吃过了");
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain("大阿姨", "姑娘啊，今天你都吃过了，不能浪费食物啊。");
        }
    }

    /// <summary>
    /// Meal on "吃过了": 60 action points, with 大阿姨 as speaker in both branches.
    /// </summary>
    public void 菲菲一荤两素(OptionInfo info) {
        if (!GlobalMemery.OneDayMemeryContains("吃过了")) {
            Timer.Instance.ActionPointRecover(60);
            string[] wordList = { "现在的小姑娘，都喜欢说减肥，然后不吃东西。阿姨就奇怪了，壮点不好吗？", "小姑娘，阿姨告诉你了，可千万不能吃外卖啊。不卫生的！小心长满脸的痘痘！" };
            string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
            DialogueManager.Instance.SayNobodyWordAndShowGain("大阿姨", words);
            GlobalMemery.OneDayMemeryStr.Add("吃过了");
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain("大阿姨", "姑娘啊，今天你都吃过了，不能浪费食物啊。");
        }
    }

    /// <summary>
    /// Uses its own marker "吃过冰淇淋了", independent of both the meal and drink markers: -1 health and
    /// +3 happiness.
    /// </summary>
    public void 菲菲买冰淇淋(OptionInfo info) {
        if (!GlobalMemery.OneDayMemeryContains("吃过冰淇淋了")) {
            Player.Instance.playerPropertise.HealthLose(1);
            Player.Instance.playerPropertise.HappinessRecover(3);
            string[] wordList = { "冰淇淋这玩意，夏天的时候吃真的好吃。怪不得好多小女孩喜欢呐。", "吃那么冷的玩意，小心拉肚子哦。" };
            string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
            DialogueManager.Instance.SayNobodyWordAndShowGain("小阿姨", words);
            GlobalMemery.OneDayMemeryStr.Add("吃过冰淇淋了");
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain("小阿姨", "这位同学，冰淇淋吃太多真的会拉肚子的。");
        }
    }

    #endregion

    #region FeiFeiOutside
    /// <summary>
    /// Once per day on "跑过步了", written in the callback: +5 health. It does not check the
    /// HealthBuffDic strain that 跑步健身 checks.
    /// </summary>
    public void 菲菲跑个步(OptionInfo info)
    {
        if (!GlobalMemery.OneDayMemeryContains("跑过步了"))
        {
            Timer.Instance.ActionPointComsumeLong(
                new Action(() => { 
                    Player.Instance.playerPropertise.HealthRecover(5);
                    GlobalMemery.OneDayMemeryStr.Add("跑过步了");
                    DialogueManager.Instance.SayMyWordAndShowGain("呼。。呼。。呼~~每次长跑都会想起体育课被八百米测试支配的恐惧。");
                })
            ,"跑步中");
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayMyWordAndShowGain("刚跑完步呢，累死了。休息一天再来吧。");
        }
    }
    /// <summary>
    /// Checks the daily marker "餐厅兼职" first, then requires charm of at least 150. A pass runs a
    /// timed job that pays GainMoneyByPartTimeJob(300) and costs 3 happiness, with the marker
    /// written in the callback. Both refusals credit the option's cost.
    /// </summary>
    public void 餐厅兼职(OptionInfo info)
    {
        if (!GlobalMemery.OneDayMemeryContains("餐厅兼职"))
        {
            // A low-charm refusal writes no marker, so the player can come back the same day after
            // raising charm.
            if(Player.Instance.playerPropertise.GetCharm < 150)
            {
                Player.Instance.GainMoney(info.MoneySpend);
                Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
                DialogueManager.Instance.SayNobodyWordAndShowGain("服务员", "同学，本餐厅只招聘形象佳的女生呢。等你魅力值大于150再来吧。");
            }
            else { 
                Timer.Instance.ActionPointComsumeLong(
                    new Action(() => { 
                        Player.Instance.GainMoneyByPartTimeJob(300);
                        Player.Instance.playerPropertise.HappinessLoseInfix(3);
                        DialogueManager.Instance.SayNobodyWordAndShowGain("服务员", "感谢你今天过来，真是帮了大忙了。");
                        GlobalMemery.OneDayMemeryStr.Add("餐厅兼职");
                    })
                , "兼职中");
            }
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain("服务员", "同学，今天餐厅人手已经足够了呢，不需要帮忙了。");
        }
    }

    #endregion

    #region FeiFei'sClassroom

    /// <summary>
    /// Gated by OneDayCountContains("压腿", 3) and timed. Both outcomes give 3 health. Three times in
    /// four they add 2 charm; in the other 1/4 they cost 2 happiness instead.
    /// </summary>
    public void 压腿(OptionInfo info)
    {
        if (GlobalMemery.OneDayCountContains("压腿",3))
        {
            Timer.Instance.ActionPointComsumeLong(
                new Action(() => { 
                    string[] noEventList = {
                "NoEvent", "NoEvent", "NoEvent", "事件"
            };
                    string[] wordList = {
                "如果我能再长高个几厘米就好了。。。羡慕人家的大长腿。",
                "如果宿舍再大一点的话，就可以买个瑜伽垫练瑜伽了。",
                "做完几组下来，感觉身体柔软了好多唉~~~继续保持~。"
            };
                    string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
                    string noEvent = noEventList[UnityEngine.Random.Range(0, noEventList.Length)];
                    switch (noEvent) {
                        case "NoEvent":
                            Player.Instance.playerPropertise.HealthRecover(3);
                            Player.Instance.playerPropertise.GainCharmAndTalk(2);
                            DialogueManager.Instance.SayMyWordAndShowGain(words);
                            break;
                        case "事件":
                            Player.Instance.playerPropertise.HealthRecover(3);
                            Player.Instance.playerPropertise.HappinessLoseInfix(2);
                            DialogueManager.Instance.SayWordAndEventOccur("哎哟，没保持住平衡，一不小心压太用力了。。。好痛。", "你压腿的时候弄疼了自己，你很不开心。");
                            break;
                        default:
                            Debug.LogError("somethingWrong");
                            break;
                    }
                })
            , "锻炼中");
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayMyWordAndShowGain("今天已经压了好多次腿腿啦，找点其它的项目做吧~。");
        }
        
    }

    #endregion

    #region Zakka
    /// <summary>
    /// Once per day on "夸过了": +4 charm. The line pool holds one entry, so the random pick always
    /// returns it.
    /// </summary>
    public void 夸身材(OptionInfo info)
    {
        if (!GlobalMemery.OneDayMemeryContains("夸过了")) {
            Player.Instance.playerPropertise.GainCharmAndTalk(4);
            string[] wordList = {
                "唉。。。没有啦，我只是花了好多时间研究穿搭啦。；合适的穿搭可以展现出每个人最好看的部分，这点我可以教你哟。"
            };
            string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
            DialogueManager.Instance.SayWordAndEventOccur("小樱", words,"你得到小樱的一些教导，似乎对穿搭有些领悟。");
            GlobalMemery.OneDayMemeryStr.Add("夸过了");
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain("小樱", "别总是这样夸人家啦。。。怪不好意思的。");
        }

    }
    #endregion

    #region FeiFei'sSchool

    /// <summary>
    /// Shares 考研培训次数 with 小胡考研培训班 but allows only values below 2, then requires SchoolYear.第三学年 or
    /// later. The callback gives a tenth of each of memory, imaginary and wisdom on a roll above
    /// 0.8, otherwise a flat 300 each, and then raises the counter. For example, wisdom 2000 yields
    /// 200 on the lucky roll, which stays below the flat 300 until a stat passes 3000.
    /// </summary>
    public void 菲菲考研培训班(OptionInfo info)
    {
        if (GlobalMemery.考研培训次数 < 2) {
            if (GameManager.Instance.CurrentSchoolYear < SchoolYear.第三学年) {
                Player.Instance.GainMoney(info.MoneySpend);
                Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
                DialogueManager.Instance.SayNobodyWordAndShowGain("培训助理", "对不起，我们培训班针对备战考研的同学，只对三年级以后的同学开放呢。");
            }
            else {
                Timer.Instance.ActionPointComsumeLong(
                    new Action(() => {
                        if (UnityEngine.Random.value > 0.8f) {
                            Player.Instance.playerPropertise.GainMenmeryAndTalk((int)(Player.Instance.playerPropertise.GetMenmery * 0.1f));
                            Player.Instance.playerPropertise.GainImaginaryAndTalk((int)(Player.Instance.playerPropertise.GetImaginary * 0.1f));
                            Player.Instance.playerPropertise.GainWisdomAndTalk((int)(Player.Instance.playerPropertise.GetWisdom * 0.1f));
                            DialogueManager.Instance.SayWordAndEventOccur("我感觉这个培训老师讲的比教授都好。。。真的学到了很多。。", "你参加完考研培训班后得到了顿悟，全属性提高百分之二十。");
                        }
                        else {
                            Player.Instance.playerPropertise.GainMenmeryAndTalk(300);
                            Player.Instance.playerPropertise.GainImaginaryAndTalk(300);
                            Player.Instance.playerPropertise.GainWisdomAndTalk(300);
                            DialogueManager.Instance.SayWordAndEventOccur("紧张的学习，确实是有道理的呢。", "你参加完考研培训班，得到了全方面发展。");
                        }
                        GlobalMemery.考研培训次数++;
                    })
                    , "培训中");
            }
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain("培训助理", "今天的课程已经全部结束了，请明天再来呢。");
        }
    }

    /// <summary>
    /// Gated by OneDayCountContains("瑜伽教室", 2). Each allowed class gives 20 charm inside the timed
    /// callback.
    /// </summary>
    public void 瑜伽教室(OptionInfo info)
    {
        if (GlobalMemery.OneDayCountContains("瑜伽教室",2))
        {
            Timer.Instance.ActionPointComsumeLong(
                new Action(() => {
                    Player.Instance.playerPropertise.GainCharmAndTalk(20);
                    DialogueManager.Instance.SayWordAndEventOccur("练瑜伽，一定要先做到心平气和，气沉丹田。然后由内而外地使劲。","你参加了瑜伽训练，你对你的身材有了更多的自信。");
                })
            , "培训中");
        }
        else
        {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain("助理", "今天的课程已经全部结束了，请明天再来呢。");
        }
    }

    #endregion

    #region FeiFei's Music Room

    /// <summary>
    /// Gated by OneDayCountContains("听过音乐了", 3). Four times in five it gives 40 memory; the 1/5
    /// performer event gives 100 memory and 3 happiness.
    /// </summary>
    public void 菲菲聆听(OptionInfo info)
    {
        if (GlobalMemery.OneDayCountContains("听过音乐了",3))
        {
            Timer.Instance.ActionPointComsumeLong(
                new Action(() => {
                    string[] noEventList = {
                    "NoEvent", "NoEvent", "NoEvent", "NoEvent", "聊天事件"
                };
                    string[] wordList = {
                    "哇，真好听呐。。。我快迷上这位弹琴的小哥哥了。",
                    "弹钢琴的人，手真的好好看呐，好似在琴键上舞蹈一般。"
                };
                    string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
                    string noEvent = noEventList[UnityEngine.Random.Range(0, noEventList.Length)];
                    switch (noEvent) {
                        case "NoEvent":
                            Player.Instance.playerPropertise.GainMenmeryAndTalk(40);
                            DialogueManager.Instance.SayMyWordAndShowGain(words);
                            break;
                        case "聊天事件":
                            Player.Instance.playerPropertise.GainMenmeryAndTalk(100);
                            Player.Instance.playerPropertise.HappinessRecover(3);
                            DialogueManager.Instance.SayWordAndEventOccur("演奏者", "这位小姐姐肯定很喜欢钢琴吧，在旁边听好久了呢。；我再给你弹一首卡农吧。", "弹钢琴的小哥哥为你献上了一首曲子，你受宠若惊。");
                            break;
                        default:
                            Debug.LogError("somethingWrong");
                            break;
                    }
                })
            , "听音乐");
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayMyWordAndShowGain("演奏似乎快结束了，去其它地方看看吧。");
        }
    }

    /// <summary>
    /// Once per day on "做过沙发了": 30 action points at once, with no timed action.
    /// </summary>
    public void 菲菲休息(OptionInfo info)
    {
        if (!GlobalMemery.OneDayMemeryContains("做过沙发了"))
        {
            Timer.Instance.ActionPointRecover(30);
            DialogueManager.Instance.SayMyWordAndShowGain("这沙发坐起来好舒服，差一点就睡着了。。。");
            GlobalMemery.OneDayMemeryStr.Add("做过沙发了");
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayMyWordAndShowGain("总不能一直坐着不干事啊，去找点其它事情干吧。");
        }
    }
    #endregion

    #region FeiFeiTheResturant

    /// <summary>
    /// Drink on the shared "喝过了" marker: 40 action points.
    /// </summary>
    public void 买杯奶茶(OptionInfo info)
    {
        if (!GlobalMemery.OneDayMemeryContains("喝过了")) {
            Timer.Instance.ActionPointRecover(40);
            string[] wordList = { "小姐姐~要少冰还是去冰？", "虽然我们是卖咖啡的，但是为了小姐姐，奶茶也是可以做的呢！！！", "额。。。果然现在咖啡卖不出去啊，现在只好卖卖奶茶才能过日子。" };
            string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
            DialogueManager.Instance.SayNobodyWordAndShowGain("打工战士", words);
            GlobalMemery.OneDayMemeryStr.Add("喝过了");
        }
        else {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWordAndShowGain("打工战士", "虽然我也很想为业绩考虑，但是我还是最讨厌浪费了。你明天再来吧。");
        }

    }

    #endregion

    #region YoBabe'sHome

    /// <summary>
    /// No gate: +3 happiness and one of three lines on every call.
    /// </summary>
    public void 撸撸(OptionInfo info)
    {
        string[] noEventList = {
                "NoEvent", "NoEvent", "NoEvent", "NoEvent", "NoEvent","咬到手"
            };
        string[] wordList = {
                "超喜欢撸猫~~~以后可以的话能我也要养一只~~",
                "为什么世界上会有猫猫这种可爱的生物呢。",
                "啊~~一动不动的让我撸唉。它是不是也很喜欢我呢？"
            };
        string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
        string noEvent = noEventList[UnityEngine.Random.Range(0, noEventList.Length)];
        Player.Instance.playerPropertise.HappinessRecover(3);
        DialogueManager.Instance.SayMyWordAndShowGain(words);
        
    }

    #endregion

    #region PiPi'sHome

    /// <summary>
    /// Second entry point on the 皮皮单日对话 counter shared with 在干嘛, again raised before the switch.
    /// Here the event weight is 1/6 rather than 1/4, and the plain outcome gives 20 wisdom instead
    /// of 25. The event still gives 50 each to wisdom, imaginary and memory.
    /// </summary>
    public void 你谁啊(OptionInfo info)
    {
        if (GlobalMemery.皮皮单日对话 < 3)
        {
            string[] noEventList = {
                "NoEvent", "NoEvent", "NoEvent", "NoEvent", "NoEvent","说真心话"
            };
            string[] wordList = {
                "我还想问你谁呢。。。为啥总觉得见过的样子。",
                "好吧好吧，其实我在等人啦。。。；经常会有个女孩子在这附近出现，我今天过来看看她在吗。",
                "我是谁，关你啥事啊。。。莫不成，我是被搭讪了嘛？"
            };
            string words = wordList[UnityEngine.Random.Range(0, wordList.Length)];
            string noEvent = noEventList[UnityEngine.Random.Range(0, noEventList.Length)];
            GlobalMemery.皮皮单日对话++;
            switch (noEvent)
            {
                case "NoEvent":
                    Player.Instance.playerPropertise.GainWisdomAndTalk(20);
                    DialogueManager.Instance.SayNobodyWordAndShowGain("皮皮", words);
                    break;
                case "说真心话":
                    Player.Instance.playerPropertise.GainWisdomAndTalk(50);
                    Player.Instance.playerPropertise.GainImaginaryAndTalk(50);
                    Player.Instance.playerPropertise.GainMenmeryAndTalk(50);
                    DialogueManager.Instance.SayWordAndEventOccur("皮皮", "对了，你也有这样的经历对吗，就是梦见自己是游戏里的人，然后被人操控着。。。；我做过无数次这样的梦了，我们是不是有点奇怪。",
                        "你得知皮皮有过和自己相同的经历后，你对这个世界的认知。。。产生了一些怀疑。");
                    break;
                default:
                    Debug.LogError("somethingWrong");
                    break;
            }
        }
        else
        {
            Player.Instance.GainMoney(info.MoneySpend);
            Timer.Instance.ActionPointGainAndNoDisplay(info.ActionPointComsume);
            DialogueManager.Instance.SayNobodyWord("皮皮", "我很忙的，别找我拉。");
        }
    }

    #endregion
}
