/*
 * Wraps a mod-init hook so that, after the game's own init runs, the given resource loader runs at
 * most once per process, with any exception logged.
 */
using System;
using UnityEngine;

#pragma warning disable CS0618
static class Extras
{
    static bool _initialized = false;
    public static On.RainWorld.hook_OnModsInit WrapInit(Action<RainWorld> loadResources)
    {
        return (orig, self) =>
        {
            orig(self);

            try
            {
                if (!_initialized)
                {
                    // The flag is set before the loader runs, so a loader that throws is not
                    // retried.
                    _initialized = true;

                    loadResources(self);
                }
            }
            catch (Exception ex)
            {
                Debug.LogException(ex);
            }
        };
    }
}
