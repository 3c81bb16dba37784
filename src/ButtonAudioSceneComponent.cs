using System;
using VallezaFramework;
using UnityEngine;

public class ButtonAudioSceneComponent : SceneComponent
{
    public override void StartComponent()
    {
    }

    public void PlayButtonPressAudio()
    {
        Play("ButtonPressAudio");
    }

    public void PlayButtonUnpressAudio()
    {
        Play("ButtonUnpressAudio");
    }

    public override void EndComponent()
    {
    }

    private static void Play(string entityName)
    {
        Array.Find(Resources.FindObjectsOfTypeAll<GameObject>(), entity => entity.name == entityName)
            .GetComponent<AudioSource>().Play();
    }
}
