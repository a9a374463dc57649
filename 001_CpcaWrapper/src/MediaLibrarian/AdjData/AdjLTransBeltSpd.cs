/*
 * Holds one signed adjustment value for the left trans belt speed, clamped to -128..128 on every
 * assignment, plus a flag telling whether it still equals its default of 0. The setter does not
 * refresh the flag, so callers change TransBeltSpd and then call checkDefault to make DefaultValue
 * match the stored value.
 */
using System;

namespace MediaConcierge
{
    /// <summary>
    /// This class represents the Left Trans Belt Speed
    /// </summary>
    [Serializable()]
    public class AdjLTransBeltSpd
    {

        //-----------------------------------------------------------
        // Constructor
        //-----------------------------------------------------------
        public AdjLTransBeltSpd()
        {
            this.DefaultValue = true;
            // Assigning through the property applies the same clamping as any later set; 0 lies
            // inside the range, so it is stored unchanged.
            this.TransBeltSpd = transBeltSpdDefault;
        }

        //
        // Properties
        //
        public Boolean DefaultValue
        {
            get { return defaultValue; }
            set { defaultValue = value; }
        }

        public Int16 TransBeltSpd
        {
            get { return transBeltSpd; }
            set
            {
                // Out-of-range input is clamped rather than rejected, so 200 is stored as 128 and
                // -300 as -128.
                if (value < vMin)
                    transBeltSpd = vMin;
                else if (value > vMax)
                    transBeltSpd = vMax;
                else
                    transBeltSpd = value;
            }
        }

        //
        // Instance variables
        //
        private Int16 transBeltSpd;
        private Boolean defaultValue;

        //
        // Instance constant
        //
        private const Int16 transBeltSpdDefault = 0;
        private const Int16 vMin = -128;
        private const Int16 vMax = 128;

        // Check if all values are default
        public void checkDefault()
        {
            if (TransBeltSpd != transBeltSpdDefault)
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
