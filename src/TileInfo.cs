using UnityEngine;

/// <summary>
/// Role or trap object placed from a map tile. The character collects a role object it runs into;
/// with IsMagnet set the object moves to the character each frame until collected.
/// </summary>
public class TileInfo : MonoBehaviour
{
    /// <summary>
    /// Units per second; faster than the character's flying speed of 15, so the object catches up.
    /// </summary>
    const float MagnetSpeed = 20f;

    public bool IsMagnet;
    TileData _data;

    /// <summary>
    /// Reads the integer tile properties "TarpType" and "RoleId"; a missing one is 0.
    /// </summary>
    public static TileData Parse(StTileMap.Tile tile)
    {
        return new TileData { TarpType = Read(tile, "TarpType"), RoleId = Read(tile, "RoleId") };
    }

    static int Read(StTileMap.Tile tile, string key)
    {
        string value;
        int result;
        return tile.properties.TryGetValue(key, out value) && int.TryParse(value, out result) ? result : 0;
    }

    public void Load(TileData data)
    {
        _data = data;
        IsMagnet = false;
    }

    void Update()
    {
        if (!IsMagnet || CharacterAvatarView.Instance == null)
        {
            return;
        }
        var pos = transform.position;
        var target = CharacterAvatarView.Instance.transform.position;
        float dx = target.x - pos.x, dy = target.y - pos.y;
        float distance = (float)System.Math.Sqrt(dx * dx + dy * dy);
        float step = MagnetSpeed * Time.deltaTime;
        float t = distance <= step ? 1f : step / distance;
        // z is kept, so the draw order stays as built.
        transform.position = new Vector3(pos.x + dx * t, pos.y + dy * t, pos.z);
    }

    /// <summary>
    /// Only the character's own collider collects; the magnet's trigger does not.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if ((_data != null && _data.TarpType > 0) || other.GetComponent<CharacterAvatarView>() == null)
        {
            return;
        }
        NormalRunView.Instance.NormalRun.Bonus++;
        STSound.Instance.PlayList_coin__random();
        IsMagnet = false;
        ObjectPoolManager.Instance.GetPool(PoolType.RoleObject).Destroy(gameObject);
    }
}
