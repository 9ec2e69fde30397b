/*
 * A two-state option, Open or Closed. Open is 0, the default.
 */
using UnityEngine;

namespace PrefabEvolution
{
    public enum PrefabHideMode { Open, Closed }
}
