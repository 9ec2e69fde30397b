/*
 * Enumerates Update, LateUpdate and FixedUpdate as selectable update-method options.
 */
using FluffyUnderware.DevTools;
using UnityEngine;
using FluffyUnderware.DevTools.Extensions;

namespace FluffyUnderware.Curvy
{
    public enum CurvyUpdateMethod { Update, LateUpdate, FixedUpdate }
}
