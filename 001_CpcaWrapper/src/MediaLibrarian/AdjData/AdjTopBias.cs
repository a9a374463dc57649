/*
 * Holds four bias adjustments, a level and a value for both the front and the back, each clamped
 * on assignment to its own range: levels to -10..10 and values to -20..20. DefaultValue is a
 * separate flag that the setters leave alone, and checkDefault recomputes it from the four stored
 * numbers, so it must be called after any change for the flag to be accurate. The class is marked
 * serializable, so the flag is stored along with the four numbers exactly as last computed.
 */
using System;

namespace MediaConcierge
{
    /// <summary>
    /// This class represents the Top Bias
    /// </summary>
    [Serializable()]
    public class AdjTopBias
    {

        //-----------------------------------------------------------
        // Constructor
        //-----------------------------------------------------------
        public AdjTopBias()
        {
            this.DefaultValue = true;
            // All four start at 0, which lies inside both ranges, so the constructed state agrees
            // with DefaultValue being true.
            this.FrontTopBiasLevel = TopBiasDefault;
            this.FrontTopBiasValue = TopBiasDefault;
            this.BackTopBiasLevel = TopBiasDefault;
            this.BackTopBiasValue = TopBiasDefault;
        }

        //
        // Properties
        //
        public Boolean DefaultValue
        {
            get { return defaultValue; }
            set { defaultValue = value; }
        }

        public Int16 FrontTopBiasLevel
        {
            get { return frontTopBiasLevel; }
            set
            {
                // Both level setters share the ±10 bounds: 12 becomes 10, -15 becomes -10, and 7
                // is kept.
                if (value < TopBiasLevelMin)
                    frontTopBiasLevel = TopBiasLevelMin;
                else if (value > TopBiasLevelMax)
                    frontTopBiasLevel = TopBiasLevelMax;
                else
                    frontTopBiasLevel = value;
            }
        }

        public Int16 FrontTopBiasValue
        {
            get { return frontTopBiasValue; }
            set
            {
                // Both value setters use the wider ±20 bounds, so -25 is stored as -20 while 15 is
                // kept as given.
                if (value < TopBiasValueMin)
                    frontTopBiasValue = TopBiasValueMin;
                else if (value > TopBiasValueMax)
                    frontTopBiasValue = TopBiasValueMax;
                else
                    frontTopBiasValue = value;
            }
        }

        public Int16 BackTopBiasLevel
        {
            get { return backTopBiasLevel; }
            set
            {
                if (value < TopBiasLevelMin)
                    backTopBiasLevel = TopBiasLevelMin;
                else if (value > TopBiasLevelMax)
                    backTopBiasLevel = TopBiasLevelMax;
                else
                    backTopBiasLevel = value;
            }
        }

        public Int16 BackTopBiasValue
        {
            get { return backTopBiasValue; }
            set
            {
                if (value < TopBiasValueMin)
                    backTopBiasValue = TopBiasValueMin;
                else if (value > TopBiasValueMax)
                    backTopBiasValue = TopBiasValueMax;
                else
                    backTopBiasValue = value;
            }
        }

        //
        // Instance variables
        //
        private Boolean defaultValue;
        private Int16 frontTopBiasLevel;
        private Int16 frontTopBiasValue;
        private Int16 backTopBiasLevel;
        private Int16 backTopBiasValue;
        private const Int16 TopBiasDefault = 0;
        private const Int16 TopBiasLevelMax = 10;
        private const Int16 TopBiasLevelMin = -10;
        private const Int16 TopBiasValueMax = 20;
        private const Int16 TopBiasValueMin = -20;

        // Check if all values are default
        public void checkDefault()
        {
            // Any one of the four differing from 0 clears the flag, and only all four at 0 sets
            // it; for example, front level 0, front value 0, back level 3 and back value 0 gives
            // false.
            if (FrontTopBiasLevel != TopBiasDefault ||
                FrontTopBiasValue != TopBiasDefault ||
                BackTopBiasLevel != TopBiasDefault ||
                BackTopBiasValue != TopBiasDefault)
            {
                DefaultValue = false;
            }
            else
            {
                DefaultValue = true;
            }
        }
    }
}
