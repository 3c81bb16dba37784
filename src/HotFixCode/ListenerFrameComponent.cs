using UnityEngine;

namespace HotFixCode;

//程序的入口
public class ListenerFrameComponent : MonoBehaviour
{
    public static ListenerFrameComponent Instance;
    public NormalRunSceneComponent normalRunSceneComponent;
    public ButtonAudioSceneComponent buttonAudioSceneComponent;

    private void Awake()
    {
        Instance = this;
        normalRunSceneComponent = new NormalRunSceneComponent();
        buttonAudioSceneComponent = new ButtonAudioSceneComponent();
        normalRunSceneComponent.StartComponent();
        buttonAudioSceneComponent.StartComponent();
    }
}
