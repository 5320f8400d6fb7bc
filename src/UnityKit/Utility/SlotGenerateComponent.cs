/*
 * Defines a MonoBehaviour with no members, so attaching it adds no behaviour of its own.
 */
using UnityEngine;

namespace UnityKit.Utility
{
    public class SlotGenerateComponent : MonoBehaviour
    {
    }
}
