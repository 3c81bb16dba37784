using System;
using System.Collections.Generic;
using Cysharp.Threading.Tasks;
using UnityEngine;

namespace VallezaFramework;

public abstract class SceneComponent
{
    private readonly Dictionary<string, object> _tasks = new();

    public abstract void StartComponent();

    public abstract void EndComponent();

    protected void DisplayEntity(bool display, params string[] names)
    {
        foreach (var entity in Resources.FindObjectsOfTypeAll<GameObject>())
        {
            if (Array.IndexOf(names, entity.name) >= 0)
                entity.SetActive(display);
        }
    }

    //每隔seconds秒执行onTime，共count次
    protected async void AddTask(string taskName, float seconds, int count, Action onStart, Action onEnd, Action onTime)
    {
        var task = _tasks[taskName] = new object();
        onStart?.Invoke();
        for (var i = 0; i < count; i++)
        {
            await UniTask.Delay(TimeSpan.FromSeconds(seconds));
            //已被删除或替换
            if (_tasks.GetValueOrDefault(taskName) != task)
                return;
            onTime?.Invoke();
        }
        _tasks.Remove(taskName);
        onEnd?.Invoke();
    }

    protected void DeleteTask(string taskName)
    {
        _tasks.Remove(taskName);
    }
}
