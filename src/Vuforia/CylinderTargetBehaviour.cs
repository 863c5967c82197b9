/*
 * Adds nothing to its Vuforia abstract base; it is the concrete component to attach.
 */
using UnityEngine;

namespace Vuforia
{
public class CylinderTargetBehaviour : CylinderTargetAbstractBehaviour
{
}
}
