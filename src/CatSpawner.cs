namespace NordeLia {
    // Put this on the cat gift box prefab: the box opens into one of the cats in m_spawnPrefabs.
    public class CatSpawner : GiftBoxSpawner { }
}
