// Stand-in for UnityEngine.AssetBundle. The mod's bundle is a blank placeholder, so a bundle hands out
// one blank prefab per asset name, the same object each time. Prefabs are assets, not in the scene.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
    public class AssetBundle : Object {
        private readonly Dictionary<string, GameObject> m_assets = new();

        public static AssetBundle LoadFromStream(Stream stream) => new();

        public T LoadAsset<T>(string name) where T : Object {
            if (!m_assets.TryGetValue(name, out GameObject asset)) {
                m_assets[name] = asset = new GameObject(name, false);
            }
            return asset as T;
        }
    }
}
