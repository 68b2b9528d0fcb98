namespace NordeLia {
    // Put this on the dog gift box prefab: the box opens into one of the dogs in m_spawnPrefabs.
    public class DogSpawner : GiftBoxSpawner { }
}
