/*
 * Keeps the favorite groups in one static list that every FavoriteGroup instance shares, so any
 * instance sees additions, removals and renames made through another. CreateDefaultGroup seeds
 * three localized groups and writes their names and icon numbers to FavoriteGroup.csv in a folder
 * named after the device serial number. IsDefaultGroup checks whether the list still matches those
 * three. Add, Remove and Update edit the shared list in place, and favoriteIconResource maps an
 * icon ID to its icon resource.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace MediaConcierge
{
    public class FavoriteGroup
    {
        /// <summary>
        /// Shared by all instances and never cleared here; getFavoriteList hands out this same
        /// list, not a copy.
        /// </summary>
        public static List<Favorite> favoriteGroupList = new List<Favorite>();

        public FavoriteGroup()
        {
        }
        /// <summary>
        /// Appends the three defaults to whatever the list already holds, then records them under
        /// the keys FavoriteName0 to FavoriteName2 and FavoriteIcon0 to FavoriteIcon2, each icon
        /// stored as its unsigned enum number.
        /// </summary>
        public void CreateDefaultGroup()
        {
            CommonFunctions common = new CommonFunctions();
            Favorite Group1 = new Favorite(FAVORITE_GROUP.GR1, common.GetMessageFromMessage_ID("MCT_COM_FAVORITE1_TX"), FAVORITE_ICON.ICON1);
            Favorite Group2 = new Favorite(FAVORITE_GROUP.GR2, common.GetMessageFromMessage_ID("MCT_COM_FAVORITE2_TX"), FAVORITE_ICON.ICON2);
            Favorite Group3 = new Favorite(FAVORITE_GROUP.GR3, common.GetMessageFromMessage_ID("MCT_COM_FAVORITE3_TX"), FAVORITE_ICON.ICON3);

            favoriteGroupList.Add(Group1);
            favoriteGroupList.Add(Group2);
            favoriteGroupList.Add(Group3);

            //Creating a FavoriteGroup.csv File
            Setting setting = new Setting();
            String serialNumber = common.getDeviceSerialNumber();
            // The serial number is used as a relative folder path, resolved against the current
            // working directory; the folder is created before the file is written.
            if (!Directory.Exists(serialNumber))
            {
                Directory.CreateDirectory(serialNumber);
            }
            setting.updateSettingFile("FavoriteName0", common.GetMessageFromMessage_ID("MCT_COM_FAVORITE1_TX"), System.IO.Path.Combine(serialNumber, "FavoriteGroup.csv"));
            setting.updateSettingFile("FavoriteIcon0", Convert.ToUInt32(FAVORITE_ICON.ICON1).ToString(), System.IO.Path.Combine(serialNumber, "FavoriteGroup.csv"));
            setting.updateSettingFile("FavoriteName1", common.GetMessageFromMessage_ID("MCT_COM_FAVORITE2_TX"), System.IO.Path.Combine(serialNumber, "FavoriteGroup.csv"));
            setting.updateSettingFile("FavoriteIcon1", Convert.ToUInt32(FAVORITE_ICON.ICON2).ToString(), System.IO.Path.Combine(serialNumber, "FavoriteGroup.csv"));
            setting.updateSettingFile("FavoriteName2", common.GetMessageFromMessage_ID("MCT_COM_FAVORITE3_TX"), System.IO.Path.Combine(serialNumber, "FavoriteGroup.csv"));
            setting.updateSettingFile("FavoriteIcon2", Convert.ToUInt32(FAVORITE_ICON.ICON3).ToString(), System.IO.Path.Combine(serialNumber, "FavoriteGroup.csv"));
        }

        /// <summary>
        /// True only when the list holds exactly three entries whose names and icons match the
        /// defaults in order; Id is not compared, and a reordered or renamed list returns false.
        /// </summary>
        public bool IsDefaultGroup()
        {
            List<Favorite> defaultFavoriteGroupList = new List<Favorite>();

            //Creating a default list for comparison
            CommonFunctions common = new CommonFunctions();
            Favorite Group1 = new Favorite(FAVORITE_GROUP.GR1, common.GetMessageFromMessage_ID("MCT_COM_FAVORITE1_TX"), FAVORITE_ICON.ICON1);
            Favorite Group2 = new Favorite(FAVORITE_GROUP.GR2, common.GetMessageFromMessage_ID("MCT_COM_FAVORITE2_TX"), FAVORITE_ICON.ICON2);
            Favorite Group3 = new Favorite(FAVORITE_GROUP.GR3, common.GetMessageFromMessage_ID("MCT_COM_FAVORITE3_TX"), FAVORITE_ICON.ICON3);
            defaultFavoriteGroupList.Add(Group1);
            defaultFavoriteGroupList.Add(Group2);
            defaultFavoriteGroupList.Add(Group3);

            //comparing lists
            if (FavoriteGroup.favoriteGroupList.Count != defaultFavoriteGroupList.Count)
            {
                return false;
            }
            for (int i = 0; i < defaultFavoriteGroupList.Count; i++)
            {
                if (FavoriteGroup.favoriteGroupList[i].Name != defaultFavoriteGroupList[i].Name)
                {
                    return false;
                }
                if (FavoriteGroup.favoriteGroupList[i].IconID != defaultFavoriteGroupList[i].IconID)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Tries reference removal first, since Favorite does not override Equals. If the instance
        /// is not in the list, the first entry with the same Id, Name and IconID is removed
        /// instead; no match leaves the list unchanged.
        /// </summary>
        public void Remove(Favorite favorite)
        {
            // Delete
            bool isDeleted = favoriteGroupList.Remove(favorite);
            if (!isDeleted)
            {
                int index = 0;
                foreach (Favorite _favorite in this.getFavoriteList())
                {
                    if (favorite.Id == _favorite.Id && favorite.Name == _favorite.Name && favorite.IconID == _favorite.IconID)
                    {
                        favoriteGroupList.RemoveAt(index);
                        break;
                    }
                    index++;
                }
            }
        }

        /// <summary>
        /// At most 10 groups; an Add beyond that is ignored without any signal, so GetFavoriteNum
        /// tells whether it took effect.
        /// </summary>
        public void Add(Favorite favorite)
        {
            // Limit the number to 10
            if (favoriteGroupList.Count < 10)
            {
                // Add
                favoriteGroupList.Add(favorite);
            }
        }

        public List<Favorite> getFavoriteList()
        {
            return favoriteGroupList;
        }

        /// <summary>
        /// Copies name and icon onto every entry with the same Id and does nothing if none matches;
        /// Id is the key and is never changed here.
        /// </summary>
        public void Update(Favorite newfavorite)
        {
            foreach (Favorite favorite in this.getFavoriteList())
            {
                if (favorite.Id == newfavorite.Id)
                {
                    favorite.Name = newfavorite.Name;
                    favorite.IconID = newfavorite.IconID;
                }
            }
        }
        //Favorite Number Determination
        public int GetFavoriteNum()
        {
            return this.getFavoriteList().Count();

        }

        /// <summary>
        /// A method that converts IconID to Icon information
        /// </summary>
        public Icon favoriteIconResource(FAVORITE_ICON iconID)
        {
            // Only ICON1 to ICON12 have their own icon; any other value returns the generic
            // favorite icon.
            switch (iconID)
            {
                case FAVORITE_ICON.ICON1:
                    return Properties.Resources.favorite1;
                case FAVORITE_ICON.ICON2:
                    return Properties.Resources.favorite2;
                case FAVORITE_ICON.ICON3:
                    return Properties.Resources.favorite3;
                case FAVORITE_ICON.ICON4:
                    return Properties.Resources.favorite4;
                case FAVORITE_ICON.ICON5:
                    return Properties.Resources.favorite5;
                case FAVORITE_ICON.ICON6:
                    return Properties.Resources.favorite6;
                case FAVORITE_ICON.ICON7:
                    return Properties.Resources.favorite7;
                case FAVORITE_ICON.ICON8:
                    return Properties.Resources.favorite8;
                case FAVORITE_ICON.ICON9:
                    return Properties.Resources.favorite9;
                case FAVORITE_ICON.ICON10:
                    return Properties.Resources.favorite10;
                case FAVORITE_ICON.ICON11:
                    return Properties.Resources.favorite11;
                case FAVORITE_ICON.ICON12:
                    return Properties.Resources.favorite12;
                default:
                    return Properties.Resources.favorite;
            }
        }
    }

    /// <summary>
    /// Mutable record for one favorite group; FavoriteGroup.Update matches entries by Id, and
    /// Remove falls back to matching Id, Name and IconID together.
    /// </summary>
    public class Favorite
    {
        private FAVORITE_GROUP id;// Favorite group ID
        /// <summary>
        /// This default is always replaced, because the only constructor assigns the name.
        /// </summary>
        private string name = "favorite";      // Favorite group name
        private FAVORITE_ICON iconResourceID;  // Icon resource ID

        public Favorite(FAVORITE_GROUP groupID, string groupName, FAVORITE_ICON iconID)
        {
            this.id = groupID;
            this.name = groupName;
            this.iconResourceID = iconID;
        }

        /// <summary>
        /// Name property
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Group ID property
        /// </summary>
        public FAVORITE_GROUP Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Icon ID property
        /// </summary>
        public FAVORITE_ICON IconID
        {
            get { return iconResourceID; }
            set { iconResourceID = value; }
        }
    }
}
