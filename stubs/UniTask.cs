//替身：代替UniTask，只含本项目调用的成员
using System;
using System.Threading.Tasks;

namespace Cysharp.Threading.Tasks;

public static class UniTask
{
    public static Task Delay(TimeSpan delayTimeSpan)
    {
        return Task.Delay(delayTimeSpan);
    }
}
