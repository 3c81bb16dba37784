using Microsoft.MixedReality.Toolkit.UI;
using UnityEngine.Events;

namespace HotFixCode;

public static class MRTKButtonListener
{
    public static void AddListener(Interactable interactable, PressableButtonHoloLens2 pressableButton,
        UnityAction enter, UnityAction exit, UnityAction pressed, UnityAction release)
    {
        var focusReceiver = (InteractableOnFocusReceiver)interactable.InteractableEvents[0].Receiver;
        var pressReceiver = (InteractableOnPressReceiver)interactable.InteractableEvents[1].Receiver;
        focusReceiver.OnFocusOn.AddListener(enter);
        focusReceiver.OnFocusOff.AddListener(exit);
        pressReceiver.OnPress.AddListener(pressed);
        pressReceiver.OnRelease.AddListener(release);
        pressableButton.ButtonPressed.AddListener(pressed);
        pressableButton.ButtonReleased.AddListener(release);
    }

    public static void RemoveListener(Interactable interactable, PressableButtonHoloLens2 pressableButton,
        UnityAction enter, UnityAction exit, UnityAction pressed, UnityAction release)
    {
        var focusReceiver = (InteractableOnFocusReceiver)interactable.InteractableEvents[0].Receiver;
        var pressReceiver = (InteractableOnPressReceiver)interactable.InteractableEvents[1].Receiver;
        focusReceiver.OnFocusOn.RemoveListener(enter);
        focusReceiver.OnFocusOff.RemoveListener(exit);
        pressReceiver.OnPress.RemoveListener(pressed);
        pressReceiver.OnRelease.RemoveListener(release);
        pressableButton.ButtonPressed.RemoveListener(pressed);
        pressableButton.ButtonReleased.RemoveListener(release);
    }
}
