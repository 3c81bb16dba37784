using System;
using System.Collections.Generic;
using UnityEngine;

namespace VallezaFramework;

public abstract class BaseWindow : MonoBehaviour
{
    private static readonly Dictionary<Type, BaseWindow> _windows = new();

    public abstract void Init();

    protected abstract void InitView();

    protected abstract void InitListener();

    private void Awake()
    {
        _windows[GetType()] = this;
        InitView();
        InitListener();
        gameObject.SetActive(false);
    }

    protected void BindUi(ref GameObject obj, string name)
    {
        obj = transform.Find(name).gameObject;
    }

    protected void BindUi<T>(ref T component, string name) where T : Component
    {
        component = transform.Find(name).GetComponent<T>();
    }

    protected void DisPlayObj(bool display, Component obj)
    {
        obj.gameObject.SetActive(display);
    }

    public static void ShowView(Type type)
    {
        var window = _windows[type];
        window.gameObject.SetActive(true);
        window.Init();
    }

    protected void HideThisView()
    {
        OnViewHide();
    }

    public virtual void OnViewHide()
    {
        gameObject.SetActive(false);
    }
}
