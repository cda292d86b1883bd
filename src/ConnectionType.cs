// ReqType is the same enum under a second name (ItemInfo.AnyReqUnlocked compares Req.type with it).
global using ReqType = ConnectionType;

/// <summary>
/// How a requirement (Req) links an item to the item it needs. PURCHASED_UPGRADE links never count
/// toward ItemInfo.AnyReqUnlocked.
/// </summary>
public enum ConnectionType
{
    NONE,
    NORM,
    PURCHASED_UPGRADE
}
