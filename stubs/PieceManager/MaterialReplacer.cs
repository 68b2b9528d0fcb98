// Replacement for PieceManager's MaterialReplacer, a source library that a real build merges into the
// mod's DLL. It keeps each prefab registered for a shader swap with its shader type; swapping the
// shaders is the renderer's work and is not rebuilt.
using System.Collections.Generic;
using UnityEngine;

namespace PieceManager {
    public static class MaterialReplacer {
        internal static readonly Dictionary<GameObject, ShaderType> ObjectsToSwap = new();

        public enum ShaderType {
            UseUnityShader,
        }

        public static void RegisterGameObjectForShaderSwap(GameObject go, ShaderType type) => ObjectsToSwap[go] = type;
    }
}
