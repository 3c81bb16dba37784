/*
 * Drives a window with a return button and a pair of open/close buttons, turning gaze and touch
 * events into image swaps, button sounds and calls on the normalRunSceneComponent. InitView binds
 * every field by child name, Init then hooks the buttons and starts the scene component, and
 * OnViewHide undoes both steps and ends the scene component. Each button has enter/exit handlers
 * that swap its Select and NoSelect images, a press handler that plays a sound, and a release
 * handler that acts only while the button is still focused or touched. Open and close releases
 * each show their own Sure image, reset the other button, then run the matching device logic.
 */
using System;
using UnityEngine.UI;
using VallezaFramework;
using Cysharp.Threading.Tasks;
using HotFixCode;
using Microsoft.MixedReality.Toolkit.UI;
using UnityEngine;
using UnityEngine.Events;


/// <summary>
/// RequireComponent makes Unity add BaseWindowGenerateScripts to any GameObject this window is put
/// on.
/// </summary>
[RequireComponent(typeof(BaseWindowGenerateScripts))]
public class NormalRun : BaseWindow
{
    private GameObject _return;
    private Interactable _returnInteractable;
    private PressableButtonHoloLens2 _returnPressableButtonHoloLens2;
    private Image _returnSelect;
    private Image _returnNoSelect;
    private Image _openNoSelect;
    private Image _openSelect;
    private Image _openSure;
    private GameObject _open;
    private Interactable _openInteractable;
    private PressableButtonHoloLens2 _openPressableButtonHoloLens2;
    private Image _closeNoSelect;
    private Image _closeSelect;
    private Image _closeSure;
    private GameObject _close;
    private Interactable _closeInteractable;
    private PressableButtonHoloLens2 _closePressableButtonHoloLens2;
    private bool feedSelected;
    private bool steamSelected;
    private bool refluxSelected;

    /// <summary>
    /// Relies on InteractableEvents index 0 holding a focus receiver and index 1 a press receiver;
    /// if the Return button lists them in another order, the casts throw. The fields must already
    /// be bound by InitView, or these calls hit null references.
    /// </summary>
    public override void Init()
    {
        //返回按钮Interactable交互事件
        ((InteractableOnFocusReceiver)_returnInteractable.InteractableEvents[0].Receiver).OnFocusOn.AddListener(
            OnReturnEnter);
        ((InteractableOnFocusReceiver)_returnInteractable.InteractableEvents[0].Receiver).OnFocusOff.AddListener(
            OnReturnExit);
        ((InteractableOnPressReceiver)_returnInteractable.InteractableEvents[1].Receiver).OnPress.AddListener(
            OnReturnPressed);
        ((InteractableOnPressReceiver)_returnInteractable.InteractableEvents[1].Receiver).OnRelease.AddListener(
            OnReturnRelease);
        //返回按钮PressableButton交互事件
        _returnPressableButtonHoloLens2.ButtonPressed.AddListener(OnReturnPressed);
        // Press and release are wired through both the Interactable and the
        // PressableButtonHoloLens2, so far pointing and direct poking reach the same handlers.
        _returnPressableButtonHoloLens2.ButtonReleased.AddListener(OnReturnRelease);
        //开启按钮事件
        MRTKButtonListener.AddListener(_openInteractable, _openPressableButtonHoloLens2, OnOpenEnter, OnOpenExit, OnOpenPressed,
            OnOpenRelease);
        //关闭按钮事件
        MRTKButtonListener.AddListener(_closeInteractable, _closePressableButtonHoloLens2, OnCloseEnter, OnCloseExit,
            OnClosePressed, OnCloseRelease);
        ListenerFrameComponent.Instance.normalRunSceneComponent.OnInit();
    }

    protected override void InitView()
    {
        // Return, Open and Close each bind three fields from the same child name: the GameObject,
        // its Interactable and its PressableButtonHoloLens2.
        BindUi(ref _return, "Return");
        BindUi(ref _returnInteractable, "Return");
        BindUi(ref _returnPressableButtonHoloLens2, "Return");
        BindUi(ref _returnSelect, "ReturnSelect");
        BindUi(ref _returnNoSelect, "ReturnNoSelect");
        BindUi(ref _openNoSelect, "OpenNoSelect");
        BindUi(ref _openSelect, "OpenSelect");
        BindUi(ref _openSure, "OpenSure");
        BindUi(ref _open, "Open");
        BindUi(ref _openInteractable, "Open");
        BindUi(ref _openPressableButtonHoloLens2, "Open");
        BindUi(ref _closeNoSelect, "CloseNoSelect");
        BindUi(ref _closeSelect, "CloseSelect");
        BindUi(ref _closeSure, "CloseSure");
        BindUi(ref _close, "Close");
        BindUi(ref _closeInteractable, "Close");
        BindUi(ref _closePressableButtonHoloLens2, "Close");
    }

    protected override void InitListener()
    {

    }

    private void OnReturnEnter()
    {
        DisPlayObj(true, _returnSelect);
        DisPlayObj(false, _returnNoSelect);
    }

    private void OnReturnExit()
    {
        DisPlayObj(false, _returnSelect);
        DisPlayObj(true, _returnNoSelect);
    }

    private void OnReturnPressed()
    {
        ListenerFrameComponent.Instance.buttonAudioSceneComponent.PlayButtonPressAudio();
    }

    private async void OnReturnRelease()
    {
        // Drops the release when the pointer has left and no finger is touching, so sliding off
        // the button before letting go cancels the action.
        if (!_returnInteractable.HasFocus && !_returnPressableButtonHoloLens2.IsTouching) return;
        ListenerFrameComponent.Instance.buttonAudioSceneComponent.PlayButtonUnpressAudio();
        // HideThisView runs first and PracticeMode is shown after it; the wait puts both 245 ms
        // after the unpress sound starts.
        await UniTask.Delay(TimeSpan.FromMilliseconds(245));
        //隐藏当前并回到练习模式面板
        HideThisView();
        ShowView(typeof(PracticeMode));
    }
    
    private void OnOpenEnter()
    {
        DisPlayObj(true, _openSelect);
        DisPlayObj(false, _openNoSelect);
    }

    private void OnOpenExit()
    {
        DisPlayObj(false, _openSelect);
        DisPlayObj(true, _openNoSelect);
    }

    private void OnOpenPressed()
    {
        ListenerFrameComponent.Instance.buttonAudioSceneComponent.PlayButtonPressAudio();
    }

    private async void OnOpenRelease()
    {
        if(!_openInteractable.HasFocus && !_openPressableButtonHoloLens2.IsTouching) 
            return;
        ListenerFrameComponent.Instance.buttonAudioSceneComponent.PlayButtonUnpressAudio();
        //第一状态
        await UniTask.Delay(TimeSpan.FromMilliseconds(245));
        // Opening leaves only OpenSure visible on the Open button and puts Close back to its
        // NoSelect look, so at most one Sure image shows at a time.
        DisPlayObj(false, _openSelect);
        DisPlayObj(false, _openNoSelect);
        DisPlayObj(true, _openSure);
        DisPlayObj(false, _closeSelect);
        DisPlayObj(true, _closeNoSelect);
        DisPlayObj(false, _closeSure);
        
        //开启功能的逻辑
        ListenerFrameComponent.Instance.normalRunSceneComponent.OpenDeviceLogic();
    }
    
    private void OnCloseEnter()
    {
        DisPlayObj(true, _closeSelect);
        DisPlayObj(false, _closeNoSelect);
    }

    private void OnCloseExit()
    {
        DisPlayObj(false, _closeSelect);
        DisPlayObj(true, _closeNoSelect);
    }

    private void OnClosePressed()
    {
        ListenerFrameComponent.Instance.buttonAudioSceneComponent.PlayButtonPressAudio();
    }

    private async void OnCloseRelease()
    {
        if(!_closeInteractable.HasFocus && !_closePressableButtonHoloLens2.IsTouching)
            return;
        ListenerFrameComponent.Instance.buttonAudioSceneComponent.PlayButtonUnpressAudio();
        //第二状态
        await UniTask.Delay(TimeSpan.FromMilliseconds(245));
        // Mirror of the open release: Close shows CloseSure and Open returns to OpenNoSelect,
        // clearing any earlier OpenSure.
        DisPlayObj(false, _closeSelect);
        DisPlayObj(false, _closeNoSelect);
        DisPlayObj(true, _closeSure);
        DisPlayObj(false, _openSelect);
        DisPlayObj(true, _openNoSelect);
        DisPlayObj(false, _openSure);
        
        //关闭功能的逻辑
        ListenerFrameComponent.Instance.normalRunSceneComponent.CloseDeviceLogic();
    }
    
    /// <summary>
    /// Tears down in reverse of Init: the open/close listeners, then both Sure images so the window
    /// reopens with neither state shown, then the return listeners, and last OnEnd, which restores
    /// the scene entities.
    /// </summary>
    public override void OnViewHide()
    {
        //移除开启/关闭按钮事件
        MRTKButtonListener.RemoveListener(_openInteractable, _openPressableButtonHoloLens2, OnOpenEnter, OnOpenExit, OnOpenPressed,
            OnOpenRelease);
        MRTKButtonListener.RemoveListener(_closeInteractable, _closePressableButtonHoloLens2, OnCloseEnter, OnCloseExit,
            OnClosePressed, OnCloseRelease);
        //关闭样式
        DisPlayObj(false, _openSure);
        DisPlayObj(false, _closeSure);
        
        base.OnViewHide();
        
        ((InteractableOnFocusReceiver)_returnInteractable.InteractableEvents[0].Receiver).OnFocusOn.RemoveListener(
            OnReturnEnter);
        ((InteractableOnFocusReceiver)_returnInteractable.InteractableEvents[0].Receiver).OnFocusOff.RemoveListener(
            OnReturnExit);
        ((InteractableOnPressReceiver)_returnInteractable.InteractableEvents[1].Receiver).OnPress.RemoveListener(
            OnReturnPressed);
        ((InteractableOnPressReceiver)_returnInteractable.InteractableEvents[1].Receiver).OnRelease.RemoveListener(
            OnReturnRelease);
        _returnPressableButtonHoloLens2.ButtonPressed.RemoveListener(OnReturnPressed);
        _returnPressableButtonHoloLens2.ButtonReleased.RemoveListener(OnReturnRelease);
        ListenerFrameComponent.Instance.normalRunSceneComponent.OnEnd();
    }
}
