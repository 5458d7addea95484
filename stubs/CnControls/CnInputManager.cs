// Stands in for the rest of the CnControls touch-controls asset, written from the project's callers:
// the registry of virtual axes and the d-pad's axis.
using System.Collections.Generic;
using UnityEngine;

namespace CnControls
{
    public static class CnInputManager
    {
        static readonly List<VirtualAxis> axes = new List<VirtualAxis>();
        public static void RegisterVirtualAxis(VirtualAxis axis) { axes.Add(axis); }
        public static void UnregisterVirtualAxis(VirtualAxis axis) { axes.Remove(axis); }

        /// <summary>A non-zero registered axis of that name, else the engine's axis.</summary>
        public static float GetAxis(string axisName)
        {
            foreach (var axis in axes)
                if (axis.Name == axisName && axis.Value != 0) return axis.Value;
            return Input.GetAxis(axisName);
        }

        /// <summary>
        /// This stub reads only the engine's buttons, while the CnControls asset also checks its
        /// registered virtual buttons.
        /// </summary>
        public static bool GetButtonDown(string buttonName) { return Input.GetButtonDown(buttonName); }
    }

    [RequireComponent(typeof(RectTransform))]
    public class DpadAxis : MonoBehaviour
    {
        public string AxisName;
        public float AxisMultiplier = 1;
        public RectTransform RectTransform { get; private set; }
        VirtualAxis m_VirtualAxis;
        int m_PointerId = -1;

        void Awake()
        {
            RectTransform = GetComponent<RectTransform>();
            m_VirtualAxis = new VirtualAxis(AxisName);
        }

        void OnEnable() { CnInputManager.RegisterVirtualAxis(m_VirtualAxis); }
        void OnDisable() { CnInputManager.UnregisterVirtualAxis(m_VirtualAxis); }

        public void Press(Vector2 screenPoint, Camera eventCamera, int pointerId)
        {
            m_VirtualAxis.Value = AxisMultiplier;
            m_PointerId = pointerId;
        }

        public void TryRelease(int pointerId)
        {
            if (m_PointerId != pointerId) return;
            m_VirtualAxis.Value = 0;
            m_PointerId = -1;
        }
    }
}
