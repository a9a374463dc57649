/*
 * Holds one serializable bias value, clamped to -10..10 with default 0, plus a flag telling
 * whether it is at default. The setter never updates the flag, so checkDefault must be called
 * after a change to recompute it. The constructor starts with the flag true and the value 0.
 */
using System;

namespace MediaConcierge
{
    /// <summary>
    /// Class, which contains parameters of itb cleaning bias adjust.
    /// </summary>
    [Serializable]
    public class AdjItbCleaningBias
    {
        private bool defaultValue;
        private short itbCleaningBias;

        private static readonly short itbCleaningBiasDefault = 0;
        private static readonly short itbCleaningBiasMin = -10;
        private static readonly short itbCleaningBiasMax = 10;

        public bool DefaultValue
        {
            get { return this.defaultValue; }
            set { this.defaultValue = value; }
        }

        public short ItbCleaningBias
        {
            get
            {
                return this.itbCleaningBias;
            }

            set
            {
                // Out-of-range input is pulled to the nearest bound: 15 becomes 10 and -12 becomes
                // -10, while the bounds themselves are kept.
                if (value < AdjItbCleaningBias.itbCleaningBiasMin)
                {
                    this.itbCleaningBias = AdjItbCleaningBias.itbCleaningBiasMin;
                }

                else if (value > AdjItbCleaningBias.itbCleaningBiasMax)
                {
                    this.itbCleaningBias = AdjItbCleaningBias.itbCleaningBiasMax;
                }

                else
                {
                    this.itbCleaningBias = value;
                }
            }
        }

        public void checkDefault()
        {
            // Compares the stored field with 0; any nonzero value, such as -1, sets the flag
            // false.
            if (this.itbCleaningBias != AdjItbCleaningBias.itbCleaningBiasDefault)
            {
                this.DefaultValue = false;

            }
            else
            {
                this.DefaultValue = true;
            }
        }


        public AdjItbCleaningBias()
        {
            //デフォルトで
            this.DefaultValue = true;

            this.ItbCleaningBias = AdjItbCleaningBias.itbCleaningBiasDefault;
        }
    }
}
