using System;
using System.IO;
using System.Threading;
using VallezaFramework;
using Xunit;
using static Program;

//场景共用，每个测试最后返回；等待都超过两倍延迟
public class NormalRunTests
{
    private static StringWriter Show()
    {
        Load();
        var speaker = new StringWriter();
        Console.SetOut(speaker);
        BaseWindow.ShowView(typeof(NormalRun));
        return speaker;
    }

    private static void ClickAndWait(string button)
    {
        Click(button, false);
        Thread.Sleep(1000);
    }

    private static void OpenAndWait()
    {
        Click("Open", false);
        Assert.True(SpinWait.SpinUntil(() => Find("gd_g_03SemiTransparent").activeSelf, 3000));
    }

    private static void Shown(bool shown, params string[] names)
    {
        Assert.All(names, name => Assert.Equal(shown, Find(name).activeSelf));
    }

    [Fact]
    public void OpenThenCloseSwitchesTheDevice()
    {
        var speaker = Show();
        OpenAndWait();
        Shown(false, "jrl_MR_effect");
        Thread.Sleep(1000);
        Shown(true, "OpenSure", "CloseNoSelect", "jrl_MR_effect");
        Shown(false, "OpenSelect", "OpenNoSelect", "CloseSelect", "CloseSure", "up_f", "lz_f", "nb_f", "gd_g_03");
        Assert.Equal("♪ ButtonPressAudio\n♪ ButtonUnpressAudio\n", speaker.ToString());
        Click("Close", true);
        Thread.Sleep(1000);
        Shown(true, "CloseSure", "OpenNoSelect", "up_f", "lz_f", "nb_f", "gd_g_03");
        Shown(false, "CloseSelect", "CloseNoSelect", "OpenSure", "gd_g_03SemiTransparent", "jrl_MR_effect");
        ClickAndWait("Return");
    }

    [Fact]
    public void FocusSwitchesTheImagesAndAReleaseWithNeitherFocusNorTouchDoesNothing()
    {
        var speaker = Show();
        foreach (var button in new[] { "Return", "Open", "Close" })
        {
            Focus(button, true);
            Shown(true, button + "Select");
            Shown(false, button + "NoSelect");
            Focus(button, false);
            Shown(false, button + "Select");
            Shown(true, button + "NoSelect");
            Press(button).OnRelease.Invoke();
        }
        Thread.Sleep(1000);
        Assert.Empty(speaker.ToString());
        Shown(true, "NormalRun");
        Shown(false, "OpenSure", "CloseSure", "gd_g_03SemiTransparent");
        ClickAndWait("Return");
    }

    [Fact]
    public void ReturnHidesThePanelDeletesTheEffectAndRemovesListeners()
    {
        Show();
        OpenAndWait();
        ClickAndWait("Return");
        Shown(true, "PracticeMode", "up_f", "lz_f", "nb_f", "gd_g_03");
        Shown(false, "NormalRun", "OpenSure", "gd_g_03SemiTransparent", "jrl_MR_effect");
        ClickAndWait("Open");
        Shown(false, "OpenSure", "gd_g_03SemiTransparent");
        Show();
        OpenAndWait();
        ClickAndWait("Return");
    }
}
