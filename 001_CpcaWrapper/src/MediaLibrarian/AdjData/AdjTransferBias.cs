/*
 * Holds front and back transfer bias adjustments that share one range, -8..6, into which each
 * assignment is clamped, along with a DefaultValue flag that only checkDefault updates. Callers
 * set TransferBias or TransferBiasBack and then call checkDefault so the flag reflects whether
 * both are still 0.
 */
using System;

namespace MediaConcierge
{
    /// <summary>
    /// This class represents the Transfer Bias
    /// </summary>
    [Serializable()]
    public class AdjTransferBias
    {

        //-----------------------------------------------------------
        // Constructor
        //-----------------------------------------------------------
        public AdjTransferBias()
        {
            this.DefaultValue = true;
            this.TransferBias = transferBiasDefault;
            this.TransferBiasBack = transferBiasBackDefault;
        }

        //
        // Properties
        //
        public Boolean DefaultValue
        {
            get { return defaultValue; }
            set { defaultValue = value; }
        }

        public Int16 TransferBias
        {
            get { return transferBias; }
            set
            {
                // The range is not symmetric: 7 is cut to 6 but -7 is kept, and -9 becomes -8.
                if (value < vMin)
                    transferBias = vMin;
                else if (value > vMax)
                    transferBias = vMax;
                else
                    transferBias = value;
            }
        }

        public Int16 TransferBiasBack
        {
            get { return transferBiasBack; }
            set
            {
                // The back side uses the same bounds as the front, so both are limited
                // identically.
                if (value < vMin)
                    transferBiasBack = vMin;
                else if (value > vMax)
                    transferBiasBack = vMax;
                else
                    transferBiasBack = value;
            }
        }

        //
        // Instance variables
        //
        private Boolean defaultValue;
        private Int16 transferBias;
        private Int16 transferBiasBack;

        //
        // Instance constant
        //
        private const Int16 transferBiasDefault = 0;
        private const Int16 transferBiasBackDefault = 0;
        private const Int16 vMin = -8;
        private const Int16 vMax = 6;

        // Check if all values are default
        public void checkDefault()
        {
            // Front is tested first, and back only when front is 0; the flag ends up true only
            // when both are 0, so front 0 with back -2 gives false.
            if (TransferBias != transferBiasDefault)
            {
                DefaultValue = false;
            }
            else if (TransferBiasBack != transferBiasBackDefault)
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
