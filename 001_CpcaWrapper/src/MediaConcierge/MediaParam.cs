/*
 * Holds one device's adjustment values, one short per row of the shared MediaParamConst tables,
 * with the engine number selecting the column in every table. Callers address a value either by
 * raw row index or by an ADJ_PARAM, which is found by scanning the engine's PARAM_TABLE column,
 * and writes are clamped to that row's minimum and maximum. Per-name default flags are cached
 * separately and refreshed only by CheckDefault, which IsDefault(ADJ_NAME) calls before reading.
 */
using System;

namespace MediaConcierge
{
    [Serializable]
    public class MediaParam
    {
        /// <summary>
        /// One flag per ADJ_NAME value 0 to 45. A flag is true when every parameter mapped to that
        /// name still equals its default, and all flags start true.
        /// </summary>
        private bool[] AdjDefaultValues;

        /// <summary>
        /// deviceID
        /// </summary>
        private short engine = -1;
        /// <summary>
        /// MediaParam
        /// </summary>
        private short[] param = new short[160];

        /// <summary>
        /// Copies the engine's default for each PARAM_TABLE row, so the table must not have more
        /// than 160 rows.
        /// </summary>
        public MediaParam(short engine)
        {
            this.engine = engine;
            AdjDefaultValues = new bool[46];
            for (int i = 0; i < 46; i++)
            {
                AdjDefaultValues[i] = true;
            }

            for (int i = 0; i < MediaParamConst.PARAM_TABLE.GetLength(0); i++) 
            {
                param[i] = MediaParamConst.DEFAULT_VALUES[i, engine];
            }
            
        }

        public MediaParam(string engine)
        {
            // The name must be a key of DeviceListTable; the value found becomes the column index.
            this.engine = MediaParamConst.DeviceListTable[engine];
            AdjDefaultValues = new bool[46];
            for (int i = 0; i < 46; i++)
            {
                AdjDefaultValues[i] = true;
            }

            for (int i = 0; i < MediaParamConst.PARAM_TABLE.GetLength(0); i++)
            {
                param[i] = MediaParamConst.DEFAULT_VALUES[i, this.engine];
            }
        }

        public int GetParamNum()
        {
            // Engines 0 and 2 use only the first 80 slots and all others use 160, while the array
            // is always 160 long.
            if (engine == 0 || engine == 2)
            {
                return 80;
            }
            else
            {
                return 160;
            }
        }

        public bool IsDefault(MediaParamConst.ADJ_NAME idx)
        {
            // Recomputes the cached flag first, so the answer reflects current values rather than
            // the initial true.
            this.CheckDefault(idx);
            return (AdjDefaultValues[(short)idx]);
        }

        public bool IsDefault(MediaParamConst.ADJ_PARAM prm_idx)
        {
            // Only the first row mapped to prm_idx for this engine is compared. When no row
            // matches, a critical entry is logged and false is returned.
            for (short nloop = 0; nloop < MediaParamConst.PARAM_TABLE.GetLength(0); nloop++)
            {
                if (MediaParamConst.PARAM_TABLE[nloop, engine] == prm_idx)
                {
                    if (param[nloop] == MediaParamConst.DEFAULT_VALUES[nloop, engine])
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.CRITICAL, "MediaParam.IsDefault():Param not found error.");
            return false;
        }

        public short GetParam(MediaParamConst.ADJ_PARAM prm_idx)
        {
            for (short nloop = 0; nloop < MediaParamConst.PARAM_TABLE.GetLength(0); nloop++)
            {
                if (MediaParamConst.PARAM_TABLE[nloop, engine] == prm_idx)
                {
                    return param[nloop];
                }
            }
            // Returning 0 here cannot be told apart from a stored 0.
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.CRITICAL, "MediaParam.GetParam():Param not found error.");
            return 0;
        }
        public bool HasParam(MediaParamConst.ADJ_PARAM prm_idx)
        {
            for (short nloop = 0; nloop < MediaParamConst.PARAM_TABLE.GetLength(0); nloop++)
            {
                if (MediaParamConst.PARAM_TABLE[nloop, engine] == prm_idx)
                {
                    return true;
                }
            }
            return false;
         }

        public short GetParam(short idx)
        {
            // Raw row index with no clamping; an index of 160 or more throws.
            return param[idx];
        }

        public void SetParam(MediaParamConst.ADJ_PARAM prm_idx, short value)
        {
            for (short nloop = 0; nloop < MediaParamConst.PARAM_TABLE.GetLength(0); nloop++)
            {
                if (MediaParamConst.PARAM_TABLE[nloop, engine] == prm_idx)
                {
                    // Routes through the index overload so the value gets clamped. An ADJ_PARAM
                    // this engine lacks is ignored without logging.
                    SetParam(nloop, value);
                    return;
                }
            }
        }

        public void SetParam(short idx, short value)
        {
            // With min -10 and max 10 for this row, 25 stores 10, -30 stores -10 and 4 stores 4.
            if (value < MediaParamConst.MIN_VALUES[idx, engine])
            {
                param[idx] = MediaParamConst.MIN_VALUES[idx, engine];
                return;
            }

            else if (value > MediaParamConst.MAX_VALUES[idx, engine])
            {
                param[idx] = MediaParamConst.MAX_VALUES[idx, engine];
                return;
            }
            param[idx] = value;

        }

        public short GetMax(MediaParamConst.ADJ_PARAM prm_idx)
        {
            for (short nloop = 0; nloop < MediaParamConst.PARAM_TABLE.GetLength(0); nloop++)
            {
                if (MediaParamConst.PARAM_TABLE[nloop, engine] == prm_idx)
                {
                    return MediaParamConst.MAX_VALUES[nloop, engine];
                }
            }
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.CRITICAL, "MediaParam.GetMax():Param not found error.");
            // Returns the widest bound, so a range check against it accepts any short.
            return short.MaxValue;
        }

        public short GetMin(MediaParamConst.ADJ_PARAM prm_idx)
        {
            for (short nloop = 0; nloop < MediaParamConst.PARAM_TABLE.GetLength(0); nloop++)
            {
                if (MediaParamConst.PARAM_TABLE[nloop, engine] == prm_idx)
                {
                    return MediaParamConst.MIN_VALUES[nloop, engine];
                }
            }
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.CRITICAL, "MediaParam.GetMin():Param not found error.");
            return short.MinValue;
        }

        /// <summary>
        /// Checks Default value on the specified adjustment name.
        /// </summary>
        /// <param name="adj">ADJ_NAME</param>
        public void CheckDefault(MediaParamConst.ADJ_NAME adj)
        {
            for (short i = 0; i < MediaParamConst.CORRESPONDENCE_TABLE.Length; i++)
            {
                // Several CORRESPONDENCE_TABLE entries may share one name, and each is taken in
                // turn. Its index is matched against ADJ_PARAM values in the engine column, so the
                // table is indexed by ADJ_PARAM.
                if (MediaParamConst.CORRESPONDENCE_TABLE[i].Name == adj)
                {
                    for (short j = 0; j < MediaParamConst.PARAM_TABLE.GetLength(0); j++)
                    {
                        if (((short)MediaParamConst.PARAM_TABLE[j, engine]) == i)
                        {
                            // The first differing parameter marks the name non-default and stops.
                            // Reaching the end, including when no parameter maps to the name,
                            // marks it default.
                            if (param[j] != MediaParamConst.DEFAULT_VALUES[j, engine])
                            {
                                AdjDefaultValues[(int)adj] = false;
                                return;
                            }
                        }
                    }
                }
            }
            AdjDefaultValues[(int)adj] = true;
        }

        /// <summary>
        /// Checks Default value on all the adjustment name.
        /// </summary>
        public void CheckDefaultAll()
        {
            // Walks ADJ_NAME values upward from ADJ_IMG_POSITION while they are below 46, the size
            // of the flag array.
            for (MediaParamConst.ADJ_NAME i = MediaParamConst.ADJ_NAME.ADJ_IMG_POSITION; (int)i < 46; i++)
            {
                CheckDefault(i);
            }
        }

        public string GetParamName(short idx)
        {
            // Returns the ADJ_PARAM enum name for the row, or its number if the value has no name.
            return MediaParamConst.PARAM_TABLE[idx, engine].ToString();
        }

        public MediaParamConst.ADJ_NAME GetAdjName(MediaParamConst.ADJ_PARAM param)
        {
            // Indexes CORRESPONDENCE_TABLE by the ADJ_PARAM's numeric value, independent of
            // engine.
            return MediaParamConst.CORRESPONDENCE_TABLE[(int)param].Name;
        }

        public short GetCategory(MediaParamConst.ADJ_PARAM param)
        {
            return MediaParamConst.CORRESPONDENCE_TABLE[(int)param].Category;
        }
    }
}
