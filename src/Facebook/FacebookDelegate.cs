/*
 * Declares callback signatures for initialization, Unity show/hide changes and FBResult results.
 */
using UnityEngine;

namespace Facebook {
    public delegate void InitDelegate();

    public delegate void HideUnityDelegate(bool isUnityShown);

    public delegate void FacebookDelegate(FBResult result);
}
