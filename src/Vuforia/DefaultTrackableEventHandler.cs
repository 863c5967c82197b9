/*
 * Shows or hides the tracked target's child content as Vuforia reports tracking changes. Start
 * registers this handler with the TrackableBehaviour on the same object; without one, no callbacks
 * arrive and the children keep their starting state. OnTrackableStateChanged treats detected,
 * tracked and extended-tracked as found and every other status as lost.
 */
using UnityEngine;

namespace Vuforia
{
public class DefaultTrackableEventHandler : MonoBehaviour,
ITrackableEventHandler
{
    #region PRIVATE_MEMBER_VARIABLES
 
    private TrackableBehaviour mTrackableBehaviour;
   
    #endregion // PRIVATE_MEMBER_VARIABLES
 
    #region UNTIY_MONOBEHAVIOUR_METHODS

    void Start()
    {
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();
        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }
    }

    #endregion // UNTIY_MONOBEHAVIOUR_METHODS

    #region PUBLIC_METHODS

    /// <summary>
    /// Implementation of the ITrackableEventHandler function called when the
    /// tracking state changes.
    /// </summary>
    public void OnTrackableStateChanged(
                                    TrackableBehaviour.Status previousStatus,
                                    TrackableBehaviour.Status newStatus)
    {
        if (newStatus == TrackableBehaviour.Status.DETECTED ||
            newStatus == TrackableBehaviour.Status.TRACKED ||
            newStatus == TrackableBehaviour.Status.EXTENDED_TRACKED)
        {
            OnTrackingFound();
        }
        else
        {
            OnTrackingLost();
        }
    }

    #endregion // PUBLIC_METHODS

    #region PRIVATE_METHODS

    private void OnTrackingFound()
    {
        // The true argument includes inactive children, so components on disabled objects are
        // toggled as well.
        Renderer[] rendererComponents = GetComponentsInChildren<Renderer>(true);
        Collider[] colliderComponents = GetComponentsInChildren<Collider>(true);

       
        // Enable rendering:
        foreach (var component in rendererComponents)
            component.enabled = true;

        // Enable colliders:
        foreach (var component in colliderComponents)
        {
            component.enabled = true;
        }

        // When noIndicacionesTabla_1 is set, both found and lost call the same
        // Indicador.IndicarON.
        if (VariablesGlobales.noIndicacionesTabla_1)
        {
            Indicador recon = FindObjectOfType<Indicador>();
            recon.IndicarON();
        }

        Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " found");
    }

    private void OnTrackingLost()
    {
        // Mirrors OnTrackingFound but disables every renderer and collider, including those on
        // inactive children.
        Renderer[] rendererComponents = GetComponentsInChildren<Renderer>(true);
        Collider[] colliderComponents = GetComponentsInChildren<Collider>(true);
      

        // Disable rendering:
        foreach (var component in rendererComponents)
            component.enabled = false;

        // Disable colliders:
        foreach (var component in colliderComponents)
        {
            component.enabled = false;
        }

        if (VariablesGlobales.noIndicacionesTabla_1)
        {
            Indicador recon = FindObjectOfType<Indicador>();
            recon.IndicarON();
        }

        Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " lost");
    }

    #endregion // PRIVATE_METHODS

  }
}
