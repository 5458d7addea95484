/*
 * Forwards pointer presses on a directional pad to every DpadAxis whose rectangle holds the press
 * point, and passes each pointer release to all axes by pointer id.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace CnControls
{
    public class Dpad : UnityEngine.MonoBehaviour, IPointerDownHandler, IPointerUpHandler
    {
		 public DpadAxis[] DpadAxis;
		
		// Event camera which is used by Screen Space - Camera canvases
		public Camera CurrentEventCamera { get; set; }

        private void Awake()
        {
            
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            // Keeps the last known camera when this event carries none.
            CurrentEventCamera = eventData.pressEventCamera ?? CurrentEventCamera;
            foreach (var axis in DpadAxis)
            {
                if (RectTransformUtility.RectangleContainsScreenPoint(axis.RectTransform, eventData.position, CurrentEventCamera))
                {
                    axis.Press(eventData.position, CurrentEventCamera, eventData.pointerId);
                }
            }
        }

		public void OnPointerUp(PointerEventData eventData)
		{
		    foreach (var axis in DpadAxis)
		    {
		        // There is no containment test here, so an axis still gets the release after the
		        // pointer drags off it.
		        axis.TryRelease(eventData.pointerId);
		    }
		}
    }


}
