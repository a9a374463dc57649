/*
 * Enums for favorites. FAVORITE_GROUP gives ten groups one bit each for Media.Favorite.
 * FAVORITE_INFO repeats each single-group bit and adds OFF = 0 for the list column. FAVORITE_ICON
 * numbers twelve icons plus COM, and FavoriteGroupName has only none.
 */
using System;

namespace MediaConcierge
{
    /// <summary>
    /// お気に入りグループ（Media.Favorite のビット）
    /// </summary>
    [Flags]
    public enum FAVORITE_GROUP : uint
    {
        /// <summary>
        /// GR1 to GR10 use bits 0 to 9, so all groups together make 0x3FF; GR1 | GR3, for example,
        /// is 5.
        /// </summary>
        GR1 = 1 << 0,
        GR2 = 1 << 1,
        GR3 = 1 << 2,
        GR4 = 1 << 3,
        GR5 = 1 << 4,
        GR6 = 1 << 5,
        GR7 = 1 << 6,
        GR8 = 1 << 7,
        GR9 = 1 << 8,
        GR10 = 1 << 9,
    }

    /// <summary>
    /// お気に入りアイコン（COM は複数グループ用の共通アイコン）
    /// </summary>
    public enum FAVORITE_ICON : uint
    {
        COM = 0,
        ICON1 = 1,
        ICON2 = 2,
        ICON3 = 3,
        ICON4 = 4,
        ICON5 = 5,
        ICON6 = 6,
        ICON7 = 7,
        ICON8 = 8,
        ICON9 = 9,
        ICON10 = 10,
        ICON11 = 11,
        ICON12 = 12,
    }

    /// <summary>
    /// 用紙一覧のお気に入り列の値（OFF = どのグループにも属さない）
    /// </summary>
    public enum FAVORITE_INFO : uint
    {
        OFF = 0,
        /// <summary>
        /// FAVORITE_INFO is not marked Flags, so it names only single-group values; a combined
        /// value such as 5 has no member.
        /// </summary>
        GR1 = FAVORITE_GROUP.GR1,
        GR2 = FAVORITE_GROUP.GR2,
        GR3 = FAVORITE_GROUP.GR3,
        GR4 = FAVORITE_GROUP.GR4,
        GR5 = FAVORITE_GROUP.GR5,
        GR6 = FAVORITE_GROUP.GR6,
        GR7 = FAVORITE_GROUP.GR7,
        GR8 = FAVORITE_GROUP.GR8,
        GR9 = FAVORITE_GROUP.GR9,
        GR10 = FAVORITE_GROUP.GR10,
    }

    /// <summary>
    /// お気に入りグループ名（none = グループなし）
    /// </summary>
    public enum FavoriteGroupName : uint
    {
        none = 0,
    }
}
