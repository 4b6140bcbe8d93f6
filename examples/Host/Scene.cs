/*
 * Builds from code every object the game expects at start. Build makes four roots, all inactive.
 * It fills the managers, the UI and the bedroom, then activates managers first, UI second and
 * bedroom last. Links that a scene file would hold are set through public fields or through Wire,
 * which reaches non-public fields by reflection. Templates are kept under the "Prefabs" root,
 * which is never activated, so they never wake and serve only as sources for Instantiate in game
 * code. Each builder returns the part it made so the caller can link it further.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the game's scene in code, the part that Unity's scene file does: the managers, the UI
/// with its prefabs, and the bedroom. Each root is built inactive and wired, then activated, so
/// that Awake and OnEnable see a wired scene. Prefabs sit under an inactive holder, as assets do.
/// </summary>
public static class Scene
{
    public static void Build(PackageFor packageFor)
    {
        Engine.Unload();
        GameObject prefabs = Root("Prefabs");
        GameObject managers = Root("Managers");
        GameObject ui = Root("UI");
        GameObject bedroom = Root("Bedroom");

        // packageFor comes from the host's first program argument, or its default when none is
        // given.
        Make("GameManager", managers).AddComponent<GameManager>().packageFor = packageFor;
        GameObject player = Make("Player", managers);
        player.AddComponent<Player>();
        // The Collider2D lets the enter and exit commands pass the player as the colliding object.
        player.AddComponent<Collider2D>();
        Timer timer = Make("Timer", managers).AddComponent<Timer>();
        // ProgressText is a child of the timer object and starts hidden.
        timer.ProgressText = MakeText("Progress", timer.gameObject, string.Empty);
        timer.ProgressText.gameObject.SetActive(false);
        // If the named field does not exist on Timer, GetField returns null and Wire throws, so
        // field names given here must match the class exactly.
        Wire(timer, "LongActivitySeconds", 2f);
        Make("CharacterManager", managers).AddComponent<CharacterManager>();
        InteractiveManager interactiveManager = Make("InteractiveManager", managers).AddComponent<InteractiveManager>();
        Make("SubjectManager", managers).AddComponent<SubjectManager>();
        GameObject sound = Make("SoundManager", managers);
        SoundManager soundManager = sound.AddComponent<SoundManager>();
        soundManager.audioSource = sound.AddComponent<AudioSource>();
        // Each clip is set so SoundManager's PlayOneShot calls have something to play.
        soundManager.ComfirmSound = new AudioClip();
        soundManager.GameClickSound = new AudioClip();
        soundManager.TapSound = new AudioClip();
        // "读书会" is listed before anything wakes, so IsPlaceEventHappenning("读书会") is true from the
        // first frame.
        Make("EventManager", managers).AddComponent<EventManager>().PlaceEventHappenning.Add("读书会");

        BuildUI(ui, prefabs);
        BuildBedroom(bedroom, prefabs, interactiveManager);

        // Children of an inactive root get Awake only when the root is activated, so the managers
        // set their static Instance before any object under UI or Bedroom wakes.
        managers.SetActive(true);
        ui.SetActive(true);
        bedroom.SetActive(true);
    }

    private static void BuildUI(GameObject ui, GameObject prefabs)
    {
        // The MessageText template stays under Prefabs, and MessageManager receives its Text
        // component below.
        GameObject messageText = Make("MessageText", prefabs);
        messageText.AddComponent<Text>();
        messageText.AddComponent<CanvasGroup>();
        messageText.AddComponent<MessageText>();

        EventPanel eventPanel = Make("EventPanel", prefabs).AddComponent<EventPanel>();
        eventPanel.ContentText = MakeText("Content", eventPanel.gameObject, string.Empty);
        eventPanel.EffectText = MakeText("Effect", eventPanel.gameObject, string.Empty);

        MessageManager messageManager = Make("Messages", ui).AddComponent<MessageManager>();
        messageManager.MessageText = messageText.GetComponent<Text>();
        // The EventPanel template is passed as its GameObject, not as the EventPanel component.
        Wire(messageManager, "EventPanel", eventPanel.gameObject);

        GameObject option = Make("NewOption", prefabs);
        NewOption newOption = option.AddComponent<NewOption>();
        newOption.btn = option.AddComponent<Button>();
        // Each option copy is 400 by 60.
        option.GetComponent<RectTransform>().sizeDelta = new Vector2(400, 60);
        Wire(newOption, "OptionNameText", MakeText("OptionName", option, string.Empty));
        Wire(newOption, "OptionConsume", MakeText("Consume", option, string.Empty));
        Wire(newOption, "OptionPatienceConsume", MakeText("PatienceConsume", option, string.Empty));
        Wire(newOption, "EffectText", MakeText("Effect", option, string.Empty));
        // The Money image has its own child Text named "content".
        Image money = Make("Money", option).AddComponent<Image>();
        MakeText("content", money.gameObject, string.Empty);
        Wire(newOption, "MoneySpend", money);

        NewOptionBox optionBox = Make("NewOptionBox", prefabs).AddComponent<NewOptionBox>();
        RectTransform content = Make("Content", optionBox.gameObject).GetComponent<RectTransform>();
        content.sizeDelta = new Vector2(400, 300);
        // The content panel starts 400 units to the right of the box's origin, and
        // OptionBoxMoveSpeed is wired as 50.
        content.localPosition = new Vector3(400, 0, 0);
        RectTransform buttonsBG = Make("ButtonsBG", content.gameObject).GetComponent<RectTransform>();
        VerticalLayoutGroup buttonsGroup = buttonsBG.gameObject.AddComponent<VerticalLayoutGroup>();
        buttonsGroup.padding.top = 10;
        buttonsGroup.spacing = 5;
        Wire(optionBox, "OptionBoxMoveSpeed", 50f);
        // NewOptionBox receives the NewOption component, not its GameObject, as its template.
        Wire(optionBox, "NewOptionPrefabs", newOption);
        Wire(optionBox, "Content", content);
        Wire(optionBox, "ButtonsBG", buttonsBG);

        DialogueManager dialogueManager = Make("Dialogue", ui).AddComponent<DialogueManager>();
        dialogueManager.MyWordBox = WordBox("MyWord", dialogueManager.gameObject);
        dialogueManager.NobodyWordBox = WordBox("NobodyWord", dialogueManager.gameObject);
        // NobodyName sits inside the other speaker's word box, which is scaled to zero until it is
        // shown.
        dialogueManager.NobodyName = MakeText("Name", dialogueManager.NobodyWordBox.gameObject, string.Empty);
        // ShowNewOptionBox copies this template under the dialogue object on each call.
        Wire(dialogueManager, "NewOptionBoxPrefabs", optionBox);
    }

    private static void BuildBedroom(GameObject bedroom, GameObject prefabs, InteractiveManager interactiveManager)
    {
        // Titled gives the bed a "Title" Text, which look prints.
        MyBed bed = Titled("Bed", bedroom, "床").AddComponent<MyBed>();
        bed.TalkingIcon = Icon(bed.gameObject);
        // Panels start inactive; the bed panel's component is added to that object and handed to
        // InteractiveManager.
        GameObject bedPanel = Panel("BedPanel", bedroom, "要睡觉了吗？");
        interactiveManager.MyBedPanel = bedPanel.AddComponent<MyBedPanel>();
        interactiveManager.MyBedPanel.animator = bedPanel.AddComponent<UIAnimation>();

        // This is the template for one row of the timetable; MyBooks receives it below as
        // ArrangeSubjectPrefabs.
        ArrangeSubject arrangeSubject = Make("ArrangeSubject", prefabs).AddComponent<ArrangeSubject>();
        arrangeSubject.ArrangeThisSubjectButton = arrangeSubject.gameObject.AddComponent<Button>();
        arrangeSubject.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 40);
        arrangeSubject.SubjectName = MakeText("Name", arrangeSubject.gameObject, string.Empty);
        arrangeSubject.Progress = MakeText("Progress", arrangeSubject.gameObject, string.Empty);

        MyTable table = Titled("Table", bedroom, "书桌").AddComponent<MyTable>();
        table.TalkingIcon = Icon(table.gameObject);
        table.MyTablePanel = Panel("TablePanel", bedroom, "课程表");
        // The table and InteractiveManager hold the same panel GameObject.
        interactiveManager.MyTablePanel = table.MyTablePanel;
        MyTablePanel tablePanel = table.MyTablePanel.AddComponent<MyTablePanel>();
        tablePanel.GraduationThesis = Panel("GraduationThesis", table.MyTablePanel, "毕业论文");
        tablePanel.Books = Make("Books", table.MyTablePanel);
        GameObject books = tablePanel.Books;
        MyBooks myBooks = books.AddComponent<MyBooks>();
        MyCourseTaskBar taskBar = books.AddComponent<MyCourseTaskBar>();
        // MyBooks, MyCourseTaskBar and CurrentArrangeSubjects share the Books object, and the
        // lines below link MyBooks and CurrentArrangeSubjects to each other in both directions.
        interactiveManager.currentArrangeSubjects = books.AddComponent<CurrentArrangeSubjects>();
        GameObject booksContent = Make("Content", books);
        // The task bar gets the RectTransform of Content and, below, its layout group, with 10 of
        // padding at top and bottom and 5 between rows.
        Wire(taskBar, "contentRectTra", booksContent.GetComponent<RectTransform>());
        VerticalLayoutGroup booksGroup = booksContent.AddComponent<VerticalLayoutGroup>();
        booksGroup.padding.top = 10;
        booksGroup.padding.bottom = 10;
        booksGroup.spacing = 5;
        Wire(taskBar, "group", booksGroup);
        myBooks.ArrangeSubjectPrefabs = arrangeSubject;
        myBooks.AraangeSubjects = interactiveManager.currentArrangeSubjects;
        interactiveManager.currentArrangeSubjects.myBooks = myBooks;
        // ArrangeText is a child of Books; CurrentArrangeSubjects writes the joined names of the
        // arranged subjects into it.
        interactiveManager.currentArrangeSubjects.ArrangeText = MakeText("Arranged", books, string.Empty);

        MyComputer computer = Titled("Computer", bedroom, "电脑").AddComponent<MyComputer>();
        computer.MyComputerPanel = Panel("ComputerPanel", bedroom, "我的电脑");
        MyComputerPanel computerPanel = computer.MyComputerPanel.AddComponent<MyComputerPanel>();
        GameObject desktop = Make("Desktop", computer.MyComputerPanel);
        computerPanel.ComputerBg = desktop.AddComponent<UIAnimation>();
        computerPanel.youxiheziIcon = Titled("游戏盒Icon", desktop, "游戏盒");
        // Hidden windows stay active but sit at scale zero, whereas Panel deactivates its object.
        computerPanel.XuankeSystem = Hidden("XuankeSystem", desktop, "选课系统：选择这学期的选修课");
        computerPanel.游戏盒Panel = Hidden("游戏盒Panel", desktop, "4399游戏盒");
        computerPanel.ExePanel = Make("ExePanel", desktop).transform;
        // These windows are made under Prefabs rather than the desktop, so they stay inactive in
        // the hierarchy.
        computerPanel.LOLlancher = Titled("LOLlancher", prefabs, "英雄联盟");
        computerPanel.EmailBox = Titled("EmailBox", prefabs, "邮箱");
        computerPanel.TaobaoPanel = Titled("TaobaoPanel", prefabs, "淘宝");
        computerPanel.LibrarySystem = Titled("LibrarySystem", prefabs, "图书馆系统");
        computerPanel.XuanLunWenPanel = Titled("XuanLunWenPanel", prefabs, "毕业论文选题");
        computerPanel.ZCodeEve = Titled("ZCodeEve", prefabs, "ZCode");
        computerPanel.ZCodeEve.AddComponent<UIAnimation>();
    }

    /// <summary>
    /// A talk box: its content, and a "click to go on" that fades in; scaled to 0 until it talks.
    /// </summary>
    private static MyWord WordBox(string name, GameObject parent)
    {
        GameObject box = Make(name, parent);
        box.AddComponent<UIAnimation>();
        MyWord myWord = box.AddComponent<MyWord>();
        // Scale zero hides the box while it stays active.
        box.transform.localScale = Vector3.zero;
        myWord.Content = MakeText("Content", box, string.Empty);
        myWord.ClickerContinue = MakeText("Continue", box, "（点击继续）");
        myWord.ClickerContinue.gameObject.AddComponent<UIAnimation>();
        // The continue prompt starts fully transparent.
        myWord.ClickerContinue.gameObject.AddComponent<CanvasGroup>().alpha = 0;
        // WriteCharacterSpeed is set through Wire on each word box.
        Wire(myWord, "WriteCharacterSpeed", 20f);
        return myWord;
    }

    private static GameObject Root(string name)
    {
        GameObject root = new GameObject(name);
        // Deactivating the root before children are added means nothing beneath it wakes until
        // Build activates it.
        root.SetActive(false);
        return root;
    }

    private static GameObject Make(string name, GameObject parent)
    {
        GameObject made = new GameObject(name);
        // Parenting to an inactive root leaves the new object inactive in the hierarchy even
        // though its own active flag is true.
        made.transform.SetParent(parent.transform);
        return made;
    }

    private static Text MakeText(string name, GameObject parent, string text)
    {
        Text made = Make(name, parent).AddComponent<Text>();
        made.text = text;
        return made;
    }

    /// <summary>
    /// An object with a title Text, so that look shows it.
    /// </summary>
    private static GameObject Titled(string name, GameObject parent, string title)
    {
        GameObject made = Make(name, parent);
        MakeText("Title", made, title);
        return made;
    }

    private static GameObject Panel(string name, GameObject parent, string title)
    {
        GameObject panel = Titled(name, parent, title);
        // Panel turns off the titled object itself, so it stays hidden even after its root is
        // activated.
        panel.SetActive(false);
        return panel;
    }

    private static GameObject Icon(GameObject parent)
    {
        GameObject icon = MakeText("TalkingIcon", parent, "[对话]").gameObject;
        // The talk icon is turned off on its own object, so it stays hidden after the bedroom is
        // activated.
        icon.SetActive(false);
        return icon;
    }

    /// <summary>
    /// A window that UIAnimation scales in: active, at scale 0 until then.
    /// </summary>
    private static UIAnimation Hidden(string name, GameObject parent, string title)
    {
        UIAnimation window = Titled(name, parent, title).AddComponent<UIAnimation>();
        window.transform.localScale = Vector3.zero;
        return window;
    }

    /// <summary>
    /// Sets a serialized field that a scene wires in Unity's editor, private ones too.
    /// </summary>
    private static void Wire(object target, string field, object value)
    {
        // GetField searches the instance fields of the runtime type, public or not. A wrong name
        // gives null, and SetValue then throws. A value of the wrong type also makes SetValue
        // throw. A private field declared only on a base class is not found this way.
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
    }
}
