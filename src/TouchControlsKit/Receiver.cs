/*
 * A serializable pair of a GameObject reference and an enabled flag, defaulting to null and true.
 */
using UnityEngine;

namespace TouchControlsKit
{
    //============Receiver============//
    [System.Serializable]
    public class Receiver
    {
        public GameObject receiver = null;
        public bool enabled = true;
    }
}
