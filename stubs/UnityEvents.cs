//替身：代替Unity的事件
namespace UnityEngine.Events;

public delegate void UnityAction();

public class UnityEvent
{
    private UnityAction _calls;

    public void AddListener(UnityAction call)
    {
        _calls += call;
    }

    public void RemoveListener(UnityAction call)
    {
        _calls -= call;
    }

    public void Invoke()
    {
        _calls?.Invoke();
    }
}
