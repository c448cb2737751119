// Stands in for the engine's LayerMask (namespace UnityEngine): the names of the layers, Unity's
// own first, then the layer the project adds (HUD, the layer the HUD camera draws), as the
// project's settings would define them.
using System;

namespace UnityEngine
{
    public struct LayerMask
    {
        static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "HUD" };

        // the layer's number, or -1 for a name no layer has
        public static int NameToLayer(string layerName) { return Array.IndexOf(names, layerName); }
    }
}
