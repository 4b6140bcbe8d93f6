/*
 * Drives the dialogue UI through the host's commands and checks the text that "look" prints:
 * floating messages, the talk box, the event panel, option conditions, option costs and the
 * reading choice. Each test starts from the fresh scene that Play builds. The starting 100 action
 * points and 1000 money show up here as 90 and 995 after one purchase of 10 and 5. Assertions
 * match substrings of the screen, so a short name like 是朋友 also matches longer names, and hidden
 * options are checked by their distinctive part.
 */
using UnityEngine;
using Xunit;

public class DialogueTests : Play
{
    [Fact]
    public void FloatingMessagesShowTheStackInItsColoursAndGo()
    {
        MessageManager.Instance.PushMessageInStack("智力+20:Green");
        MessageManager.Instance.PushMessageInStack("金钱+150:Yellow");
        // The stack is shown last-in first: 金钱+150 was pushed second, so it appears at once while
        // 智力+20 waits.
        MessageManager.Instance.ShowMessage();
        Assert.Contains("UI/Messages/MessageText(Clone): 金钱+150 <#CA9B0C>", Screen);
        Assert.DoesNotContain("智力", Screen);
        MessageManager.Instance.ShowMessageImmediate("行动力不足", MessageColor.Red);
        // Within 0.6 seconds the waiting 智力 message has come out, beside the immediate red one,
        // which did not go through the stack.
        Engine.Run(0.6f);
        Assert.Contains("智力+20 <#19C335>", Screen);
        Assert.Contains("行动力不足 <#CF2D24>", Screen);
        float rising = MessageManager.Instance.transform.GetChild(0).position.y;
        Engine.Run(0.5f);
        // Shown messages rise over time, and by 2.6 seconds in all each one has been destroyed,
        // leaving the manager with no children.
        Assert.True(MessageManager.Instance.transform.GetChild(0).position.y > rising);
        Engine.Run(1.5f);
        Assert.DoesNotContain("MessageText", Screen);
        Assert.Equal(0, MessageManager.Instance.transform.childCount);
    }

    [Fact]
    public void TheTalkBoxSaysEachSentenceAfterAClickAndThenTheGain()
    {
        Player.Instance.playerPropertise.HealthRecover(1);
        // The full-width semicolon splits the words into two sentences, and each one needs its own
        // click.
        DialogueManager.Instance.SayMyWordAndShowGain("第一句；第二句");
        Do("wait 1");
        Assert.Contains("UI/Dialogue/MyWord/Content: 第一句", Screen);
        Assert.Contains("MyWord/Continue: （点击继续）", Screen);
        // Waiting alone never advances the box; only a click does.
        Do("wait 3");
        Assert.Contains("第一句", Screen);
        Do("click");
        Assert.Contains("MyWord/Content: 第二句", Screen);
        Do("click");
        // The gain from HealthRecover(1) comes as a last page in its raw "text:colour" form, and a
        // third click closes the box.
        Assert.Contains("MyWord/Content: (健康+1:Green)", Screen);
        Do("click");
        Assert.DoesNotContain("MyWord", Screen);
    }

    [Fact]
    public void TheEventPanelShowsTheEventAndItsEffectsAfterTheWords()
    {
        Player.Instance.playerPropertise.GainCharmAndTalk(3);
        Player.Instance.playerPropertise.HappinessLoseInfix(2);
        DialogueManager.Instance.SayWordAndEventOccur("苏珊", "Hello", "你更加自信了。");
        Do("wait 1");
        Assert.Contains("UI/Dialogue/NobodyWord/Name: 苏珊", Screen);
        Assert.Contains("NobodyWord/Content: Hello", Screen);
        // The panel waits until the words have been clicked away.
        Assert.DoesNotContain("EventPanel", Screen);
        Do("click");
        Assert.Contains("UI/Messages/EventPanel(Clone)/Content: 你更加自信了。", Screen);
        // Happiness is listed before charm, even though charm was gained first.
        Assert.Contains("EventPanel(Clone)/Effect: 心情-2\n魅力+3", Screen);
        // Like the talk box, the panel stays until it is clicked, however long the wait.
        Do("wait 5");
        Assert.Contains("EventPanel", Screen);
        Do("click");
        Assert.DoesNotContain("EventPanel", Screen);
    }

    [Fact]
    public void TheOptionBoxShowsOnlyTheOptionsWhoseConditionsHold()
    {
        Player.Instance.playerPropertise.Charm = 5;
        CharacterManager.Instance.GetCharacter("阿宅").relationshipAndFavorite.FavoriteDegreeIncrease(30);
        Do("options [{\"OptionName\":\"音乐会\",\"optionConditionType\":\"SpecialEvent\",\"EventName\":\"音乐会\"}]");
        // Content sits at the origin when the box opens, both with one option here and with the
        // four that pass below.
        Assert.Equal(Vector3.zero, GameObject.Find("UI/Dialogue/NewOptionBox(Clone)/Content").transform.localPosition);
        DialogueManager.Instance.CloseDialogue();
        // With Charm 5 and favour 30, a minimum passes only when the value is above it: Charm
        // minimum 4 shows and 5 hides, favour minimum 20 shows and 40 hides. A TwoPropertise
        // option with no second property needs only the first, but with Charm minimum 5 as its
        // second it hides. 音乐会 stays hidden after the box was opened and closed with it once.
        Do("options [{\"OptionName\":\"无条件\"},"
            + "{\"OptionName\":\"魅力够\",\"optionConditionType\":\"OnePropertise\",\"PropertiseOne\":\"Charm\",\"propertiseOneMinValue\":4},"
            + "{\"OptionName\":\"魅力不够\",\"optionConditionType\":\"OnePropertise\",\"PropertiseOne\":\"Charm\",\"propertiseOneMinValue\":5},"
            + "{\"OptionName\":\"是朋友\",\"CharacterOrItemName\":\"阿宅\",\"optionConditionType\":\"TwoPropertise\",\"PropertiseOne\":\"CharacterRelationship\",\"propertiseOneMinValue\":20},"
            + "{\"OptionName\":\"是朋友但魅力不够\",\"CharacterOrItemName\":\"阿宅\",\"optionConditionType\":\"TwoPropertise\",\"PropertiseOne\":\"CharacterRelationship\",\"propertiseOneMinValue\":20,\"PropertiseTwo\":\"Charm\",\"propertiseTwoMinValue\":5},"
            + "{\"OptionName\":\"是好朋友\",\"CharacterOrItemName\":\"阿宅\",\"optionConditionType\":\"OnePropertise\",\"PropertiseOne\":\"CharacterRelationship\",\"propertiseOneMinValue\":40},"
            + "{\"OptionName\":\"读书会\",\"optionConditionType\":\"SpecialEvent\",\"EventName\":\"读书会\"},"
            + "{\"OptionName\":\"音乐会\",\"optionConditionType\":\"SpecialEvent\",\"EventName\":\"音乐会\"}]");
        string screen = Screen;
        Assert.Contains("UI/Dialogue/NewOptionBox(Clone)/Content/ButtonsBG/NewOption(Clone)/OptionName: 无条件", screen);
        Assert.Contains("OptionName: 魅力够", screen);
        Assert.Contains("OptionName: 是朋友", screen);
        Assert.Contains("OptionName: 读书会", screen);
        Assert.DoesNotContain("魅力不够", screen);
        Assert.DoesNotContain("是好朋友", screen);
        Assert.DoesNotContain("音乐会", screen);
        Assert.Equal(Vector3.zero, GameObject.Find("UI/Dialogue/NewOptionBox(Clone)/Content").transform.localPosition);
    }

    [Fact]
    public void AnOptionShowsAndSpendsItsCostsOrIsRefused()
    {
        Do("options [{\"InfoType\":\"Item\",\"OptionName\":\"买可乐\",\"ActivityName\":\"买可乐\",\"EffectText\":\"心情\",\"ActionPointComsume\":10,\"MoneySpend\":5}]");
        Assert.Contains("NewOption(Clone)/Consume: 行动力消耗：10", Screen);
        Assert.Contains("NewOption(Clone)/Money/content: 5", Screen);
        Assert.Contains("NewOption(Clone)/Effect: 心情", Screen);
        Do("press 买可乐");
        // Pressing spends both costs and closes the box, and TalkToTheEnd then clears whatever
        // dialogue follows.
        Assert.Equal(90, Timer.Instance.ActionPoint);
        Assert.Equal(995, Player.Instance.money);
        Assert.DoesNotContain("NewOptionBox", Screen);
        TalkToTheEnd();

        // 91 points exceed the 90 left, so the option is refused with a red message.
        Choose("买可乐", 91);
        Assert.Contains("MessageText(Clone): 行动力不足 <#CF2D24>", Screen);
        Choose("买可乐", 10, 996);
        Assert.Contains("MessageText(Clone): 金钱不足 <#CF2D24>", Screen);
        // Neither refusal spent anything.
        Assert.Equal(90, Timer.Instance.ActionPoint);
        Assert.Equal(995, Player.Instance.money);

        string chat = "options [{\"InfoType\":\"Character\",\"CharacterOrItemName\":\"阿宅\",\"OptionName\":\"聊天\",\"ActivityName\":\"ClosePanel\",\"PatienceSpend\":60}]";
        Do(chat);
        Assert.Contains("NewOption(Clone)/PatienceConsume: 耐心消耗：60", Screen);
        // Pressing closes the box, so it is reopened before the second press; the first 60 leaves
        // the character 40, so the second 60 is refused.
        Do("press 聊天", chat, "press 聊天");
        Assert.Contains("MessageText(Clone): 耐心不足 <#CF2D24>", Screen);
        Assert.Equal(40, CharacterManager.Instance.GetCharacter("阿宅").Patience);
    }

    [Fact]
    public void ThePhoneOffersTheSubjectsToRead()
    {
        // The option costs zero action points and opens a box of subjects that ends with 算了吧.
        Choose("ReadingBookOption", 0);
        string screen = Screen;
        Assert.Contains("OptionName: 高等数学", screen);
        Assert.Contains("OptionName: 线性代数", screen);
        Assert.Contains("OptionName: 算了吧", screen);
        float happiness = Player.Instance.playerPropertise.Happiness;

        Do("press 大学英语");
        // Choosing a subject starts the timer's Reading progress; a second later happiness has
        // dropped and the box is gone.
        Assert.Contains("Managers/Timer/Progress: Reading", Screen);
        Do("wait 1");
        Assert.True(Player.Instance.playerPropertise.Happiness < happiness);
        Assert.DoesNotContain("NewOptionBox", Screen);
    }
}
