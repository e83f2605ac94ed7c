// Stand-in for the SuperInvoke asset (ObreMex.SuperInvoke): delayed and repeated actions on the engine's
// frame loop, plus the PoolParams that the project's EmptyNodesPool reads.
using System;
using UnityEngine;

namespace ObreMex.SuperInvoke
{
    public static class SuperInvoke
    {
        public static void Run(Action action, float delay) => Engine.Schedule(delay, action);

        /// <summary>Runs action after delay, then every repeatRate seconds; times -1 repeats forever.</summary>
        public static void RunRepeat(float delay, float repeatRate, int times, Action action)
        {
            if (times == 0) return;
            Engine.Schedule(delay, () =>
            {
                RunRepeat(repeatRate, repeatRate, times < 0 ? times : times - 1, action);
                action();
            });
        }
    }
}

namespace ObreMex.SuperInvoke.Implementation.Pool
{
    public class PoolParams
    {
        public uint maxPoolSize;
        public int prewarm;
    }
}
