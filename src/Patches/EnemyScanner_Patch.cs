/*
 * Harmony postfixes on the scanner's wield and unwield that act only when the local player owns
 * it. They attach the activator on first wield and pass the wield state to it.
 */
using HarmonyLib;
using Gear;
using UnityEngine;

namespace Solrelix.MapperTracker.Patches
{
    [HarmonyPatch]
    internal static class EnemyScanner_Patch
    {
        [HarmonyPatch(typeof(EnemyScanner), nameof(EnemyScanner.OnWield))]
        [HarmonyPostfix]
        private static void EnemyScanner__OnWield__Postfix(EnemyScanner __instance)
        {
            if (!__instance.Owner.Owner.IsLocal)
                return;
            var gameObject = __instance.gameObject;
            // On an active object, adding the component runs Awake immediately, so Instance is
            // normally set by the check below.
            if (gameObject.GetComponent<MapperTrackerActivator>() == null)
                gameObject.AddComponent<MapperTrackerActivator>();
            if (MapperTrackerActivator.Instance != null)
                MapperTrackerActivator.Instance.IsWield = true;
        }

        [HarmonyPatch(typeof(EnemyScanner), nameof(EnemyScanner.OnUnWield))]
        [HarmonyPostfix]
        private static void EnemyScanner__OnUnWield__Postfix(EnemyScanner __instance)
        {
            if (!__instance.Owner.Owner.IsLocal)
                return;
            if (MapperTrackerActivator.Instance != null)
                MapperTrackerActivator.Instance.IsWield = false;
        }
    }
}
