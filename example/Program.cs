using System;
using System.Threading;
using HotFixCode;
using Microsoft.MixedReality.Toolkit.UI;
using UnityEngine;
using UnityEngine.UI;
using VallezaFramework;

//扮演Unity与头显
public static class Program
{
    private static readonly string[] _names =
    {
        "up_f", "lz_f", "nb_f", "gd_g_03", "gd_g_03SemiTransparent", "jrl_MR_effect", "ReturnSelect", "ReturnNoSelect",
        "OpenSelect", "OpenNoSelect", "OpenSure", "CloseSelect", "CloseNoSelect", "CloseSure", "NormalRun", "PracticeMode"
    };

    public static void Main()
    {
        Load();
        BaseWindow.ShowView(typeof(NormalRun));
        Step("Show");
        Focus("Open", true);
        Step("Focus on Open");
        Focus("Open", false);
        Step("Focus off Open");
        Click("Open", false);
        Step("Open");
        Click("Close", true);
        Step("Close by touch");
        Press("Open").OnRelease.Invoke();
        Step("Open released, no focus or touch");
        Click("Return", false);
        Step("Return");
    }

    public static void Load()
    {
        if (ListenerFrameComponent.Instance != null)
            return;
        for (var i = 0; i < 6; i++)
            new GameObject(_names[i]).SetActive(i < 4);
        new GameObject("ButtonPressAudio").AddComponent<AudioSource>();
        new GameObject("ButtonUnpressAudio").AddComponent<AudioSource>();
        new GameObject("ListenerFrame").AddComponent<ListenerFrameComponent>();
        var panel = new GameObject("NormalRun");
        foreach (var name in new[] { "Return", "Open", "Close" })
        {
            var interactable = Child(panel, name).AddComponent<Interactable>();
            interactable.InteractableEvents.Add(new InteractableEvent { Receiver = new InteractableOnFocusReceiver() });
            interactable.InteractableEvents.Add(new InteractableEvent { Receiver = new InteractableOnPressReceiver() });
            interactable.gameObject.AddComponent<PressableButtonHoloLens2>();
        }
        for (var i = 6; i < 14; i++)
            Child(panel, _names[i]).AddComponent<Image>().gameObject.SetActive(_names[i].EndsWith("NoSelect"));
        panel.AddComponent<NormalRun>();
        new GameObject("PracticeMode").AddComponent<PracticeMode>();
    }

    private static GameObject Child(GameObject parent, string name)
    {
        var child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        return child;
    }

    public static GameObject Find(string name)
    {
        return Array.Find(Resources.FindObjectsOfTypeAll<GameObject>(), obj => obj.name == name);
    }

    public static void Focus(string button, bool on)
    {
        var interactable = Find(button).GetComponent<Interactable>();
        interactable.HasFocus = on;
        var focusReceiver = (InteractableOnFocusReceiver)interactable.InteractableEvents[0].Receiver;
        (on ? focusReceiver.OnFocusOn : focusReceiver.OnFocusOff).Invoke();
    }

    public static InteractableOnPressReceiver Press(string button)
    {
        return (InteractableOnPressReceiver)Find(button).GetComponent<Interactable>().InteractableEvents[1].Receiver;
    }

    public static void Click(string button, bool touch)
    {
        var pressableButton = Find(button).GetComponent<PressableButtonHoloLens2>();
        pressableButton.IsTouching = touch;
        if (!touch)
            Focus(button, true);
        (touch ? pressableButton.ButtonPressed : Press(button).OnPress).Invoke();
        (touch ? pressableButton.ButtonReleased : Press(button).OnRelease).Invoke();
        pressableButton.IsTouching = false;
        if (!touch)
            Focus(button, false);
    }

    private static void Step(string step)
    {
        Thread.Sleep(1000);
        Console.WriteLine(step + ": " + string.Join(" ", Array.FindAll(_names, name => Find(name).activeSelf)));
    }
}
