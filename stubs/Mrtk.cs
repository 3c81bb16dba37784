//替身：代替Mixed Reality Toolkit，只含本项目调用的成员
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace Microsoft.MixedReality.Toolkit.UI;

public class Interactable : MonoBehaviour
{
    public bool HasFocus;
    public List<InteractableEvent> InteractableEvents = new();
}

public class InteractableEvent
{
    public object Receiver;
}

public class InteractableOnFocusReceiver
{
    public UnityEvent OnFocusOn = new();
    public UnityEvent OnFocusOff = new();
}

public class InteractableOnPressReceiver
{
    public UnityEvent OnPress = new();
    public UnityEvent OnRelease = new();
}

public class PressableButtonHoloLens2 : MonoBehaviour
{
    public bool IsTouching;
    public UnityEvent ButtonPressed = new();
    public UnityEvent ButtonReleased = new();
}
