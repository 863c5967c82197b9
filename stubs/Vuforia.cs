/*
 * Stand-in for Vuforia: the behaviour bases that the game's Vuforia scripts derive from, and the
 * trackable that tells its handlers what the camera sees. There is no camera here: the host
 * reports each change through ReportStatus.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Vuforia
{
    public interface ITrackableEventHandler
    {
        void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus);
    }

    public abstract class TrackableBehaviour : MonoBehaviour
    {
        public enum Status { NOT_FOUND, DETECTED, TRACKED, EXTENDED_TRACKED }

        readonly List<ITrackableEventHandler> handlers = new List<ITrackableEventHandler>();
        Status status = Status.NOT_FOUND;

        public string TrackableName { get; set; }

        public void RegisterTrackableEventHandler(ITrackableEventHandler handler) { handlers.Add(handler); }

        /// <summary>What the camera sees of this target now; each registered handler hears of the change.</summary>
        public void ReportStatus(Status newStatus)
        {
            Status previous = status;
            status = newStatus;
            foreach (ITrackableEventHandler handler in handlers.ToArray())
                Engine.Run(() => handler.OnTrackableStateChanged(previous, newStatus));
        }
    }

    public abstract class ImageTargetAbstractBehaviour : TrackableBehaviour { }
    public abstract class CylinderTargetAbstractBehaviour : TrackableBehaviour { }
    public abstract class CloudRecoAbstractBehaviour : MonoBehaviour { }
    public abstract class DigitalEyewearAbstractBehaviour : MonoBehaviour { }
    public abstract class DeviceTrackerAbstractBehaviour : MonoBehaviour { }
    public abstract class BackgroundPlaneAbstractBehaviour : MonoBehaviour { }
    public abstract class HideExcessAreaAbstractBehaviour : MonoBehaviour { }
}
