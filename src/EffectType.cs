namespace SDKLibrary
{
    /// <summary>
    /// Effect of an item, written with ToString() as the effect's "in" attribute; a new effect
    /// starts with IMMEDIATE_SHOW, which does not move.
    /// </summary>
    public enum EffectType
    {
        IMMEDIATE_SHOW,
        HT_LEFT_SERIES_MOVE,
        LEFT_SERIES_MOVE,
        HT_RIGHT_SERIES_MOVE,
        RIGHT_SERIES_MOVE,
        HT_UP_SERIES_MOVE,
        UP_SERIES_MOVE,
        HT_DOWN_SERIES_MOVE,
        DOWN_SERIES_MOVE
    }
}
