/*
 * Gives access to a scene instance of DigitalEyewearBehaviour, which is found on first use and
 * then cached in a static field.
 */
using UnityEngine;

namespace Vuforia
{

public class DigitalEyewearBehaviour : DigitalEyewearAbstractBehaviour
{
   	/// <summary>
    /// Access singleton instance of the digital eyewear script.
    /// </summary>
    public static DigitalEyewearBehaviour Instance
    {
        get
        {
            // Unity's null check also treats a destroyed object as null, so the search runs again;
            // it returns null when no instance exists in the scene.
            if (mDigitalEyewearBehaviour == null)
            {
                mDigitalEyewearBehaviour = FindObjectOfType<DigitalEyewearBehaviour>();
            }

            return mDigitalEyewearBehaviour;
        }
    }
 #region PRIVATE_MEMBERS

    private static DigitalEyewearBehaviour mDigitalEyewearBehaviour = null;
    #endregion // PRIVATE_MEMBERS

	
}
}
