/*
 * Holds a single transfer belt speed adjustment that its setter keeps within -3..3, with a
 * DefaultValue flag that checkDefault recomputes by comparing the stored speed with 0. The setter
 * does not touch the flag, so callers run checkDefault after changing the speed.
 */
using System;

namespace MediaConcierge
{
    /// <summary>
    /// This class represents the Transfer Belt Speed
    /// </summary>
    [Serializable()]
    public class AdjTransferBeltSpeed
    {

        //-----------------------------------------------------------
        // Constructor
        //-----------------------------------------------------------
        public AdjTransferBeltSpeed()
        {
            this.DefaultValue = true;
            this.TransferBeltSpeed = transferBeltSpeedDefault;
        }

        //
        // Properties
        //
        public Boolean DefaultValue
        {
            get { return defaultValue; }
            set { defaultValue = value; }
        }

        public Int16 TransferBeltSpeed
        {
            get { return transferBeltSpeed; }
            set
            {
                // Values outside the range are clamped to the nearest bound, so 5 is stored as 3
                // and -4 as -3.
                if (value < transferBeltSpeedMin)
                    transferBeltSpeed = transferBeltSpeedMin;
                else if (value > transferBeltSpeedMax)
                    transferBeltSpeed = transferBeltSpeedMax;
                else
                    transferBeltSpeed = value;
            }
        }

        //
        // Instance variables
        //
        private Boolean defaultValue;
        private Int16 transferBeltSpeed;

        //
        // Instance constant
        //
        private const Int16 transferBeltSpeedDefault = 0;
        private const Int16 transferBeltSpeedMin = -3;
        private const Int16 transferBeltSpeedMax = 3;

        // Check if all values are default
        public void checkDefault()
        {
            // Reads the backing field directly; because the property getter returns that same
            // field, the result is identical to testing TransferBeltSpeed.
            if (transferBeltSpeed != transferBeltSpeedDefault)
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
