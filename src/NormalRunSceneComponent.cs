/*
 * Scene-side half of the window: switches named entities between the normal and opened device
 * look, and schedules or cancels an effect task.
 */
using Cysharp.Threading.Tasks;
using VallezaFramework;
using UnityEngine;
using UnityEngine.Events;

public class NormalRunSceneComponent : SceneComponent
{
    public override void StartComponent()
    {
    }

    [AddListenerEvent]
    public async void OnInit()
    {
        
    }

    [AddListenerEvent]
    public void OpenDeviceLogic()
    {
        DisplayEntity(false, "up_f","lz_f","nb_f","gd_g_03");
        DisplayEntity(true, "gd_g_03SemiTransparent");
        // The name EffectShow is what OnEnd passes to DeleteTask to cancel a pending effect.
        AddTask("EffectShow", 0.5f, 1, null, null, ()=>DisplayEntity(true, "jrl_MR_effect"));
    }

    [AddListenerEvent]
    public void CloseDeviceLogic()
    {
        DisplayEntity(true, "up_f", "lz_f", "nb_f", "gd_g_03");
        DisplayEntity(false, "gd_g_03SemiTransparent", "jrl_MR_effect");
    }
    
    public override void EndComponent()
    {
        
    }
    
    [AddListenerEvent]
    public void OnEnd()
    {
        // Cancels first, then restores the same state as CloseDeviceLogic.
        DeleteTask("EffectShow");
        DisplayEntity(true, "up_f", "lz_f", "nb_f", "gd_g_03");
        DisplayEntity(false, "gd_g_03SemiTransparent", "jrl_MR_effect");
    }
}
