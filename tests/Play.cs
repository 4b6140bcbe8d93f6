using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test builds the host's scene afresh, with the game's memory set back, and plays it
/// with the host's commands.
/// </summary>
public abstract class Play
{
    /// <summary>
    /// Tests play the ForCyrerio package unless they ask for another.
    /// </summary>
    protected Play() : this(PackageFor.ForCyrerio)
    {
    }

    protected Play(PackageFor packageFor)
    {
        // The game's memory is static and outlives each scene, so it is set back before the scene
        // is built.
        GlobalMemery.HealthBuffDic.Clear();
        GlobalMemery.NewDay();
        GlobalMemery.CurrentSelectBook = string.Empty;
        GlobalMemery.TalkWithXuezha = 0;
        GlobalMemery.TalkWithXueba = 0;
        GlobalMemery.小孩对话次数 = 0;
        GlobalMemery.大叔对话次数 = 0;
        // A fixed seed makes every run draw the same numbers.
        UnityEngine.Random.InitState(1);
        Scene.Build(packageFor);
        // One second of play lets the new scene settle before the test acts.
        Engine.Run(1);
    }

    protected static List<string> Do(params string[] commands)
    {
        List<string> output = new List<string>();
        foreach (string command in commands)
        {
            output.AddRange(Commands.Do(command));
        }
        return output;
    }

    /// <summary>
    /// What look prints.
    /// </summary>
    protected static string Screen
    {
        get
        {
            return string.Join("\n", Commands.Do("look"));
        }
    }

    /// <summary>
    /// Offers one option whose name is its activity, and presses it.
    /// </summary>
    protected static void Choose(string activity, int actionPoints = 10, int money = 0)
    {
        Do("options [{\"InfoType\":\"Item\",\"OptionName\":\"" + activity + "\",\"ActivityName\":\"" + activity
            + "\",\"ActionPointComsume\":" + actionPoints + ",\"MoneySpend\":" + money + "}]", "press " + activity);
    }

    /// <summary>
    /// Reads the talk boxes and the event panels to the end, and answers all that they showed.
    /// </summary>
    protected static string TalkToTheEnd()
    {
        List<string> seen = new List<string>();
        // Eight rounds of reading and clicking are taken as enough to close every box and panel.
        for (int i = 0; i < 8; i++)
        {
            Do("wait 4");
            seen.AddRange(Commands.Do("look"));
            Do("click");
        }
        Do("wait 2");
        // A box left open shows the same lines over several rounds, so repeats are dropped.
        return string.Join("\n", seen.Distinct());
    }
}
