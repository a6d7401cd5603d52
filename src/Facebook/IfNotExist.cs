/*
 * Two-value enum, AddNew or ReturnNull; its consumers decide what each means.
 */
using UnityEngine;

namespace Facebook {
    public enum IfNotExist {
        AddNew,
        ReturnNull
    }
}
