/*
 * Holds face-up and face-down curl correction levels whose allowed range depends on the device
 * name passed at construction: -15..15 for one named device, -10..10 for two others, and 0..0 for
 * any other name. Each property setter clamps into the current vMin..vMax, and getMin and getMax
 * expose those bounds. DefaultValue changes only when checkDefault is called, which sets it true
 * only when both levels are 0.
 */
using System;
using System.Windows.Forms;

namespace MediaConcierge
{
    /// <summary>
    /// This class represents the Curl Correct Level
    /// </summary>
    [Serializable()]
    public class CurlCorrectLevel
    {
        //-----------------------------------------------------------
        // Constructor
        //-----------------------------------------------------------
        public CurlCorrectLevel(String deviceName)
        {
            this.DefaultValue = true;
            // These setters run before vMin and vMax are assigned below, so both bounds are still
            // 0 here and the levels are stored as 0, which matches their defaults.
            this.FaceUp = faceUpDefault;
            this.FaceDown = faceDownDefault;

            // 10K
            if (deviceName.Equals("iPC10K"))
            {
                this.vMax = vMax10K;
                this.vMin = vMin10K;
            }
            // 800 or 910
            else if (deviceName.Equals("iPC800") || deviceName.Equals("iPC910"))
            {
                this.vMax = vMax800;
                this.vMin = vMin800;
            }
            // Others
            else
            {
                this.vMax = 0;
                this.vMin = 0;
            }
        }

        //
        // Properties
        //
        public Boolean DefaultValue
        {
            get { return defaultValue; }
            set { defaultValue = value; }
        }

        public Int16 FaceUp
        {
            get { return faceUp; }
            set
            {
                // With the 15 bounds, 12 is kept and 20 becomes 15; with the 10 bounds, 12 becomes
                // 10; for an unrecognized device every value becomes 0.
                if (value < vMin)
                    faceUp = vMin;
                else if (value > vMax)
                    faceUp = vMax;
                else
                    faceUp = value;
            }
        }

        public Int16 FaceDown
        {
            get { return faceDown; }
            set
            {
                if (value < vMin)
                    faceDown = vMin;
                else if (value > vMax)
                    faceDown = vMax;
                else
                    faceDown = value;
            }
        }

        //
        // Instance variables
        //
        private Boolean defaultValue;
        private Int16 faceUp;
        private Int16 faceDown;

        //
        // Instance constant
        //
        private const Int16 faceUpDefault = 0;
        private const Int16 faceDownDefault = 0;
        private Int16 vMin;
        private Int16 vMax;
        private const Int16 vMin800 = -10;
        private const Int16 vMax800 = 10;
        private const Int16 vMin10K = -15;
        private const Int16 vMax10K = 15;

        public Int16 getMax()
        {
            return vMax;
        }
        public Int16 getMin()
        {
            return vMin;
        }

        // Check if all values are default
        public void checkDefault()
        {
            if (FaceUp != faceUpDefault)
            {
                DefaultValue = false;
            }
            else if (FaceDown != faceDownDefault)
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
