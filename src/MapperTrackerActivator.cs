/*
 * Per-scanner behaviour that lets the local player toggle the scanner's XRays child with the
 * configured key while the scanner is wielded. Patches switch the wield state through the static
 * Instance. Unwielding clears the toggle, so the next Update hides the XRays.
 */
using BepInEx.Configuration;
using Gear;
using System;
using UnityEngine;

namespace Solrelix.MapperTracker
{
    public class MapperTrackerActivator : MonoBehaviour
    {
        public MapperTrackerActivator(IntPtr pointer) : base(pointer) { }

        private void Update()
        {
            if (!isValid)
                return;
            if (isWield && Input.GetKeyDown(key))
                enableXRay = !enableXRay;
            xRays.gameObject.active = enableXRay;
        }

        private void Awake()
        {
            Instance = this;
            enemyScanner = gameObject.GetComponent<EnemyScanner>();
            xRays = enemyScanner.GetComponentInChildren<XRays>(true);
            // Without an XRays child, including inactive ones, Update returns immediately and
            // never touches the scanner.
            isValid = xRays != null;
            key = EntryPoint.Instance.key.Value;
        }

        public KeyCode key = KeyCode.X;

        private EnemyScanner enemyScanner;

        private bool enableXRay;

        private XRays xRays;

        public static MapperTrackerActivator Instance;

        internal bool IsWield
        {
            set
            {
                isWield = value;
                if (!isWield)
                    enableXRay = false;
            }
        }

        private bool isWield;

        private bool isValid;
    }
}
