/*
 * Holds a serializable set of front-side and back-side image position adjustments in six groups:
 * top registration, side registration, Vmag/Hmag, tilt, trapezoid and Rangle, each stored as a
 * short. Every value in these groups goes through a property setter that clamps it into a fixed
 * range for its kind, so out-of-range input is pulled to the nearest bound instead of being
 * rejected. Boolean flags record whether values still equal their defaults, but no value setter
 * updates them. After changing values, callers must run checkDefault for the whole object or the
 * matching per-group check method. The constructor marks every flag true and loads its default
 * into every clamped value, while twelve further U/L values are stored as given and are left out
 * of every default check.
 */
using System;

namespace MediaConcierge
{
    /// <summary>
    /// Class, which contains parameters of image position adjust.
    /// </summary>
    [Serializable]
    public class AdjImgPosition
    {
        /// <summary>
        /// Whole-object flag for "every checked value is at its default". Only the constructor, its
        /// property setter and checkDefault change it, so it goes stale once a value setter runs
        /// and stays stale until checkDefault is called again.
        /// </summary>
        private bool defaultValue;
        /// <summary>
        /// One flag per adjustment group, each refreshed only by that group's check method.
        /// checkDefault never touches them, so the overall flag and the group flags can disagree
        /// until every relevant check has been run.
        /// </summary>
        private bool defaultValueTopReg;
        private bool defaultValueSideReg;
        private bool defaultValueVmagHmag;
        private bool defaultValueTilt;
        private bool defaultValueTrapez;
        private bool defaultValueRangle;
        /// <summary>
        /// Registration offsets for front and back. Their setters clamp into RegMin..RegMax (-100
        /// to 100), and 0 is the default the checks compare against.
        /// </summary>
        private short frontTopReg;
        private short backTopReg;
        private short frontSideReg;
        private short backSideReg;
        /// <summary>
        /// Vmag/Hmag values for each side, clamped to MagMin..MagMax (-100 to 100) with default 0.
        /// checkVmagHmagDefault compares all four of them.
        /// </summary>
        private short frontVmag;
        private short frontHmag;
        private short backVmag;
        private short backHmag;
        /// <summary>
        /// Tilt values: the bottom pair shares TiltBottomMin..TiltBottomMax (500 to 9999, default
        /// 3600), and the left and right values share TiltLrMin..TiltLrMax (0 to 3302, default
        /// 200).
        /// </summary>
        private short frontTiltBottom;
        private short frontTiltLeft;
        private short frontTiltRight;
        private short backTiltBottom;
        private short backTiltLeft;
        private short backTiltRight;
        /// <summary>
        /// Trapezoid values: heights use 500..3302 with default 2500, and bottoms and tops use
        /// 500..9999 with default 3600.
        /// </summary>
        private short frontTrapezHight;
        private short frontTrapezBottom;
        private short frontTrapezTop;
        private short backTrapezHight;
        private short backTrapezBottom;
        private short backTrapezTop;
        /// <summary>
        /// Rangle values: lengths use 500..3302 with default 2500, and bottoms and tops use 0..9999
        /// with default 200.
        /// </summary>
        private short frontRangleLength;
        private short frontRangleBottom;
        private short frontRangleTop;
        private short backRangleLength;
        private short backRangleBottom;
        private short backRangleTop;

        /// <summary>
        /// Defaults that the check methods compare against and the constructor loads. Each one lies
        /// inside its matching Min..Max range, so the constructor's setter calls store them
        /// unchanged.
        /// </summary>
        private static readonly short RegDefault = 0;
        private static readonly short MagDefault = 0;

        /// <summary>
        /// The tilt bottom default of 3600 sits inside 500..9999, and the left/right default of 200
        /// sits inside 0..3302. checkTiltDefault and checkDefault test against exactly these
        /// numbers, so changing one shifts what counts as default for both.
        /// </summary>
        private static readonly short TiltBottomDefault = 3600;
        private static readonly short TiltLrDefault = 200;

        private static readonly short TrapezHeightDefault = 2500;
        private static readonly short TrapezBottomDefault = 3600;
        private static readonly short TrapezTopDefault = 3600;

        private static readonly short RangleLengthDefault = 2500;
        private static readonly short RangleBottomDefault = 200;
        private static readonly short RangleTopDefault = 200;

        /// <summary>
        /// Bounds are inclusive: setters replace a value only when it is strictly below Min or
        /// strictly above Max, so Min and Max themselves are kept. Every bound fits in a short
        /// (maximum 32767), so clamping never overflows.
        /// </summary>
        private static readonly short RegMin = -100;
        private static readonly short RegMax = 100;

        private static readonly short MagMin = -100;
        private static readonly short MagMax = 100;

        /// <summary>
        /// The 9999 upper limit recurs in the trapezoid and Rangle bottom/top ranges, but each is a
        /// separate constant, so changing one leaves the others as they are.
        /// </summary>
        private static readonly short TiltBottomMin = 500;
        private static readonly short TiltBottomMax = 9999;

        /// <summary>
        /// The left/right tilt floor is 0, so negative input such as -5 is stored as 0 rather than
        /// raising an error.
        /// </summary>
        private static readonly short TiltLrMin = 0;
        private static readonly short TiltLrMax = 3302;

        /// <summary>
        /// Trapezoid heights share the 3302 ceiling with TiltLrMax and RangleLengthMax, but each
        /// ceiling is its own constant.
        /// </summary>
        private static readonly short TrapezHeightMin = 500;
        private static readonly short TrapezHeightMax = 3302;

        private static readonly short TrapezBottomMin = 500;
        private static readonly short TrapezBottomMax = 9999;

        private static readonly short TrapezTopMin = 500;
        private static readonly short TrapezTopMax = 9999;

        private static readonly short RangleLengthMin = 500;
        private static readonly short RangleLengthMax = 3302;

        /// <summary>
        /// Rangle bottom and top start at 0, unlike the 500 floor of the other large ranges. For
        /// example, 250 stays 250 here, while the same 250 given to FrontTrapezBottom becomes 500.
        /// </summary>
        private static readonly short RangleBottomMin = 0;
        private static readonly short RangleBottomMax = 9999;

        private static readonly short RangleTopMin = 0;
        private static readonly short RangleTopMax = 9999;

        /// <summary>
        /// Plain storage for the twelve U/L values: their properties accept any short, no range
        /// constant applies, and no check method compares them, so they never affect a default
        /// flag.
        /// </summary>
        private short frontTiltU;
        private short frontTiltL;
        private short backTiltU;
        private short backTiltL;

        private short frontTrapezU;
        private short frontTrapezL;
        private short backTrapezU;
        private short backTrapezL;


        private short frontRangleU;
        private short frontRangleL;
        private short backRangleU;
        private short backRangleL;

        /// <summary>
        /// Plain flag property; setting it by hand can mark the object as default even while values
        /// differ, until checkDefault recomputes it.
        /// </summary>
        public bool DefaultValue
        {
            get { return this.defaultValue; }
            set { this.defaultValue = value; }
        }

        /// <summary>
        /// The group flags also have public setters, so any caller can overwrite what the matching
        /// check method computed.
        /// </summary>
        public bool DefaultValueTopReg
        {
            get { return this.defaultValueTopReg; }
            set { this.defaultValueTopReg = value; }
        }

        public bool DefaultValueSideReg
        {
            get { return this.defaultValueSideReg; }
            set { this.defaultValueSideReg = value; }
        }

        public bool DefaultValueVmagHmag
        {
            get { return this.defaultValueVmagHmag; }
            set { this.defaultValueVmagHmag = value; }
        }

        public bool DefaultValueTilt
        {
            get { return this.defaultValueTilt; }
            set { this.defaultValueTilt = value; }
        }

        public bool DefaultValueTrapez
        {
            get { return this.defaultValueTrapez; }
            set { this.defaultValueTrapez = value; }
        }

        public bool DefaultValueRangle
        {
            get { return this.defaultValueRangle; }
            set { this.defaultValueRangle = value; }
        }

        /// <summary>
        /// Clamps into RegMin..RegMax: 150 is stored as 100, -250 as -100, and 42 is stored
        /// unchanged. Nothing signals that clamping happened.
        /// </summary>
        public short FrontTopReg
        {
            get { return this.frontTopReg; }

            set
            {
                // The lower bound is tested first; since RegMin is below RegMax, a value can fall
                // into at most one of the two clamping branches.
                if (value < AdjImgPosition.RegMin)
                {
                    this.frontTopReg = AdjImgPosition.RegMin;
                }

                else if (value > AdjImgPosition.RegMax)
                {
                    this.frontTopReg = AdjImgPosition.RegMax;
                }

                else
                {
                    this.frontTopReg = value;
                }
            }
        }

        /// <summary>
        /// Same clamp as FrontTopReg; checkTopRegDefault looks at this value together with
        /// FrontTopReg.
        /// </summary>
        public short BackTopReg
        {
            get { return this.backTopReg; }

            set
            {
                if (value < AdjImgPosition.RegMin)
                {
                    this.backTopReg = AdjImgPosition.RegMin;
                }

                else if (value > AdjImgPosition.RegMax)
                {
                    this.backTopReg = AdjImgPosition.RegMax;
                }

                else
                {
                    this.backTopReg = value;
                }
            }
        }

        /// <summary>
        /// Side registration uses the same RegMin..RegMax range as top registration;
        /// checkSideRegDefault reads this value and BackSideReg.
        /// </summary>
        public short FrontSideReg
        {
            get { return this.frontSideReg; }

            set
            {
                if (value < AdjImgPosition.RegMin)
                {
                    this.frontSideReg = AdjImgPosition.RegMin;
                }

                else if (value > AdjImgPosition.RegMax)
                {
                    this.frontSideReg = AdjImgPosition.RegMax;
                }

                else
                {
                    this.frontSideReg = value;
                }
            }
        }

        public short BackSideReg
        {
            get { return this.backSideReg; }

            set
            {
                if (value < AdjImgPosition.RegMin)
                {
                    this.backSideReg = AdjImgPosition.RegMin;
                }

                else if (value > AdjImgPosition.RegMax)
                {
                    this.backSideReg = AdjImgPosition.RegMax;
                }

                else
                {
                    this.backSideReg = value;
                }
            }
        }

        /// <summary>
        /// Clamps into MagMin..MagMax, so 120 becomes 100 and -101 becomes -100. FrontHmag,
        /// BackVmag and BackHmag repeat this pattern.
        /// </summary>
        public short FrontVmag
        {
            get { return this.frontVmag; }

            set
            {
                if (value < AdjImgPosition.MagMin)
                {
                    this.frontVmag = AdjImgPosition.MagMin;
                }

                else if (value > AdjImgPosition.MagMax)
                {
                    this.frontVmag = AdjImgPosition.MagMax;
                }

                else
                {
                    this.frontVmag = value;
                }
            }
        }

        public short FrontHmag
        {
            get { return this.frontHmag; }

            set
            {
                if (value < AdjImgPosition.MagMin)
                {
                    this.frontHmag = AdjImgPosition.MagMin;
                }

                else if (value > AdjImgPosition.MagMax)
                {
                    this.frontHmag = AdjImgPosition.MagMax;
                }

                else
                {
                    this.frontHmag = value;
                }
            }
        }

        public short BackVmag
        {
            get { return this.backVmag; }

            set
            {
                if (value < AdjImgPosition.MagMin)
                {
                    this.backVmag = AdjImgPosition.MagMin;
                }

                else if (value > AdjImgPosition.MagMax)
                {
                    this.backVmag = AdjImgPosition.MagMax;
                }

                else
                {
                    this.backVmag = value;
                }
            }
        }

        public short BackHmag
        {
            get { return this.backHmag; }

            set
            {
                if (value < AdjImgPosition.MagMin)
                {
                    this.backHmag = AdjImgPosition.MagMin;
                }

                else if (value > AdjImgPosition.MagMax)
                {
                    this.backHmag = AdjImgPosition.MagMax;
                }

                else
                {
                    this.backHmag = value;
                }
            }
        }

        /// <summary>
        /// Clamps into 500..9999: 100 is stored as 500 and 12000 as 9999. Because the default 3600
        /// lies away from both ends, a value pulled to a bound always leaves the tilt group
        /// non-default.
        /// </summary>
        public short FrontTiltBottom
        {
            get { return this.frontTiltBottom; }

            set
            {
                if (value < AdjImgPosition.TiltBottomMin)
                {
                    this.frontTiltBottom = AdjImgPosition.TiltBottomMin;
                }

                else if (value > AdjImgPosition.TiltBottomMax)
                {
                    this.frontTiltBottom = AdjImgPosition.TiltBottomMax;
                }

                else
                {
                    this.frontTiltBottom = value;
                }
            }
        }

        /// <summary>
        /// Left/right tilt clamps into 0..3302, so 4000 becomes 3302. FrontTiltRight, BackTiltLeft
        /// and BackTiltRight share this range.
        /// </summary>
        public short FrontTiltLeft
        {
            get { return this.frontTiltLeft; }

            set
            {
                if (value < AdjImgPosition.TiltLrMin)
                {
                    this.frontTiltLeft = AdjImgPosition.TiltLrMin;
                }

                else if (value > AdjImgPosition.TiltLrMax)
                {
                    this.frontTiltLeft = AdjImgPosition.TiltLrMax;
                }

                else
                {
                    this.frontTiltLeft = value;
                }
            }
        }

        public short FrontTiltRight
        {
            get { return this.frontTiltRight; }

            set
            {
                if (value < AdjImgPosition.TiltLrMin)
                {
                    this.frontTiltRight = AdjImgPosition.TiltLrMin;
                }

                else if (value > AdjImgPosition.TiltLrMax)
                {
                    this.frontTiltRight = AdjImgPosition.TiltLrMax;
                }

                else
                {
                    this.frontTiltRight = value;
                }
            }
        }

        /// <summary>
        /// Back-side counterpart of FrontTiltBottom, with the same 500..9999 clamp.
        /// </summary>
        public short BackTiltBottom
        {
            get { return this.backTiltBottom; }

            set
            {
                if (value < AdjImgPosition.TiltBottomMin)
                {
                    this.backTiltBottom = AdjImgPosition.TiltBottomMin;
                }

                else if (value > AdjImgPosition.TiltBottomMax)
                {
                    this.backTiltBottom = AdjImgPosition.TiltBottomMax;
                }

                else
                {
                    this.backTiltBottom = value;
                }
            }
        }

        public short BackTiltLeft
        {
            get { return this.backTiltLeft; }

            set
            {
                if (value < AdjImgPosition.TiltLrMin)
                {
                    this.backTiltLeft = AdjImgPosition.TiltLrMin;
                }

                else if (value > AdjImgPosition.TiltLrMax)
                {
                    this.backTiltLeft = AdjImgPosition.TiltLrMax;
                }

                else
                {
                    this.backTiltLeft = value;
                }
            }
        }

        public short BackTiltRight
        {
            get { return this.backTiltRight; }

            set
            {
                if (value < AdjImgPosition.TiltLrMin)
                {
                    this.backTiltRight = AdjImgPosition.TiltLrMin;
                }

                else if (value > AdjImgPosition.TiltLrMax)
                {
                    this.backTiltRight = AdjImgPosition.TiltLrMax;
                }

                else
                {
                    this.backTiltRight = value;
                }
            }
        }

        /// <summary>
        /// Trapezoid height clamps into 500..3302: 3500 becomes 3302 and 0 becomes 500.
        /// </summary>
        public short FrontTrapezHight
        {
            get { return this.frontTrapezHight; }

            set
            {
                if (value < AdjImgPosition.TrapezHeightMin)
                {
                    this.frontTrapezHight = AdjImgPosition.TrapezHeightMin;
                }

                else if (value > AdjImgPosition.TrapezHeightMax)
                {
                    this.frontTrapezHight = AdjImgPosition.TrapezHeightMax;
                }

                else
                {
                    this.frontTrapezHight = value;
                }
            }
        }

        /// <summary>
        /// Trapezoid bottom and top clamp into 500..9999 and default to 3600 on both sides;
        /// checkTrapezDefault compares against that value.
        /// </summary>
        public short FrontTrapezBottom
        {
            get { return this.frontTrapezBottom; }

            set
            {
                if (value < AdjImgPosition.TrapezBottomMin)
                {
                    this.frontTrapezBottom = AdjImgPosition.TrapezBottomMin;
                }

                else if (value > AdjImgPosition.TrapezBottomMax)
                {
                    this.frontTrapezBottom = AdjImgPosition.TrapezBottomMax;
                }

                else
                {
                    this.frontTrapezBottom = value;
                }
            }
        }

        public short FrontTrapezTop
        {
            get { return this.frontTrapezTop; }

            set
            {
                if (value < AdjImgPosition.TrapezTopMin)
                {
                    this.frontTrapezTop = AdjImgPosition.TrapezTopMin;
                }

                else if (value > AdjImgPosition.TrapezTopMax)
                {
                    this.frontTrapezTop = AdjImgPosition.TrapezTopMax;
                }

                else
                {
                    this.frontTrapezTop = value;
                }
            }
        }

        public short BackTrapezHight
        {
            get { return this.backTrapezHight; }

            set
            {
                if (value < AdjImgPosition.TrapezHeightMin)
                {
                    this.backTrapezHight = AdjImgPosition.TrapezHeightMin;
                }

                else if (value > AdjImgPosition.TrapezHeightMax)
                {
                    this.backTrapezHight = AdjImgPosition.TrapezHeightMax;
                }

                else
                {
                    this.backTrapezHight = value;
                }
            }
        }

        public short BackTrapezBottom
        {
            get { return this.backTrapezBottom; }

            set
            {
                if (value < AdjImgPosition.TrapezBottomMin)
                {
                    this.backTrapezBottom = AdjImgPosition.TrapezBottomMin;
                }

                else if (value > AdjImgPosition.TrapezBottomMax)
                {
                    this.backTrapezBottom = AdjImgPosition.TrapezBottomMax;
                }

                else
                {
                    this.backTrapezBottom = value;
                }
            }
        }

        public short BackTrapezTop
        {
            get { return this.backTrapezTop; }

            set
            {
                if (value < AdjImgPosition.TrapezTopMin)
                {
                    this.backTrapezTop = AdjImgPosition.TrapezTopMin;
                }

                else if (value > AdjImgPosition.TrapezTopMax)
                {
                    this.backTrapezTop = AdjImgPosition.TrapezTopMax;
                }

                else
                {
                    this.backTrapezTop = value;
                }
            }
        }

        /// <summary>
        /// Rangle length clamps into 500..3302, so 0 becomes 500, while the default the checks
        /// expect is 2500.
        /// </summary>
        public short FrontRangleLength
        {
            get { return this.frontRangleLength; }

            set
            {
                if (value < AdjImgPosition.RangleLengthMin)
                {
                    this.frontRangleLength = AdjImgPosition.RangleLengthMin;
                }

                else if (value > AdjImgPosition.RangleLengthMax)
                {
                    this.frontRangleLength = AdjImgPosition.RangleLengthMax;
                }

                else
                {
                    this.frontRangleLength = value;
                }
            }
        }

        /// <summary>
        /// Rangle bottom and top clamp into 0..9999 with default 200, so -1 becomes 0.
        /// </summary>
        public short FrontRangleBottom
        {
            get { return this.frontRangleBottom; }

            set
            {
                if (value < AdjImgPosition.RangleBottomMin)
                {
                    this.frontRangleBottom = AdjImgPosition.RangleBottomMin;
                }

                else if (value > AdjImgPosition.RangleBottomMax)
                {
                    this.frontRangleBottom = AdjImgPosition.RangleBottomMax;
                }

                else
                {
                    this.frontRangleBottom = value;
                }
            }
        }

        public short FrontRangleTop
        {
            get { return this.frontRangleTop; }

            set
            {
                if (value < AdjImgPosition.RangleTopMin)
                {
                    this.frontRangleTop = AdjImgPosition.RangleTopMin;
                }

                else if (value > AdjImgPosition.RangleTopMax)
                {
                    this.frontRangleTop = AdjImgPosition.RangleTopMax;
                }

                else
                {
                    this.frontRangleTop = value;
                }
            }
        }

        public short BackRangleLength
        {
            get { return this.backRangleLength; }

            set
            {
                if (value < AdjImgPosition.RangleLengthMin)
                {
                    this.backRangleLength = AdjImgPosition.RangleLengthMin;
                }

                else if (value > AdjImgPosition.RangleLengthMax)
                {
                    this.backRangleLength = AdjImgPosition.RangleLengthMax;
                }

                else
                {
                    this.backRangleLength = value;
                }
            }
        }

        public short BackRangleBottom
        {
            get { return this.backRangleBottom; }

            set
            {
                if (value < AdjImgPosition.RangleBottomMin)
                {
                    this.backRangleBottom = AdjImgPosition.RangleBottomMin;
                }

                else if (value > AdjImgPosition.RangleBottomMax)
                {
                    this.backRangleBottom = AdjImgPosition.RangleBottomMax;
                }

                else
                {
                    this.backRangleBottom = value;
                }
            }
        }

        public short BackRangleTop
        {
            get { return this.backRangleTop; }

            set
            {
                if (value < AdjImgPosition.RangleTopMin)
                {
                    this.backRangleTop = AdjImgPosition.RangleTopMin;
                }

                else if (value > AdjImgPosition.RangleTopMax)
                {
                    this.backRangleTop = AdjImgPosition.RangleTopMax;
                }

                else
                {
                    this.backRangleTop = value;
                }
            }
        }

        /// <summary>
        /// Unclamped accessor that keeps whatever short is assigned, including negative values; the
        /// other eleven U/L properties behave the same way.
        /// </summary>
        public short FrontTiltU
        {

            get { return this.frontTiltU; }
            set { this.frontTiltU = value; }
        }

        public short FrontTiltL
        {

            get { return this.frontTiltL; }
            set { this.frontTiltL = value; }
        }

        public short BackTiltU
        {

            get { return this.backTiltU; }
            set { this.backTiltU = value; }
        }

        public short BackTiltL
        {

            get { return this.backTiltL; }
            set { this.backTiltL = value; }
        }


        public short FrontTrapezU
        {

            get { return this.frontTrapezU; }
            set { this.frontTrapezU = value; }
        }

        public short FrontTrapezL
        {

            get { return this.frontTrapezL; }
            set { this.frontTrapezL = value; }
        }

        public short BackTrapezU
        {

            get { return this.backTrapezU; }
            set { this.backTrapezU = value; }
        }

        public short BackTrapezL
        {

            get { return this.backTrapezL; }
            set { this.backTrapezL = value; }
        }

        public short FrontRangleU
        {

            get { return this.frontRangleU; }
            set { this.frontRangleU = value; }
        }

        public short FrontRangleL
        {

            get { return this.frontRangleL; }
            set { this.frontRangleL = value; }
        }

        public short BackRangleU
        {

            get { return this.backRangleU; }
            set { this.backRangleU = value; }
        }

        public short BackRangleL
        {

            get { return this.backRangleL; }
            set { this.backRangleL = value; }
        }


        /// <summary>
        /// Walks all 26 clamped values group by group and sets DefaultValue false at the first one
        /// that differs from its default, returning at once; only if every comparison passes does
        /// it reach the final true. The group flags are left untouched. For example, FrontTopReg 0
        /// with BackTopReg 5 sets false at the BackTopReg test without looking further.
        /// </summary>
        public void checkDefault()
        {
            //　副走査Reg
            if (this.FrontTopReg != AdjImgPosition.RegDefault)
            {
                // The early return is what stops later groups from being examined; without it,
                // control would fall through to the next group's chain.
                this.DefaultValue = false;
                return;
            }
            else
                if (this.BackTopReg != AdjImgPosition.RegDefault)
                {
                    this.DefaultValue = false;
                    return;
                }
            // Each group starts a new if/else chain, and the returns inside earlier chains are
            // what prevent reaching it after a mismatch.
            if (this.FrontSideReg != AdjImgPosition.RegDefault)
            {
                this.DefaultValue = false;
                return;
            }
            else
                if (this.BackSideReg != AdjImgPosition.RegDefault)
                {
                    this.DefaultValue = false;
                    return;
                }

            // Vmag／Hmag
            if (this.FrontVmag != AdjImgPosition.MagDefault)
            {
                // All four Vmag/Hmag values must be 0; the chain stops at the first nonzero one.
                this.DefaultValue = false;
                return;
            }
            else
                if (this.FrontHmag != AdjImgPosition.MagDefault)
                {
                    this.DefaultValue = false;
                    return;
                }
            else
                if (this.BackVmag != AdjImgPosition.MagDefault)
                {
                    this.DefaultValue = false;
                    return;
                }
            else
                if (this.BackHmag != AdjImgPosition.MagDefault)
                {
                    this.DefaultValue = false;
                    return;
                }

            // 台形補正
            if (this.FrontTiltBottom != AdjImgPosition.TiltBottomDefault)
            {
                // Tilt comparisons use two defaults, 3600 for bottoms and 200 for left/right, so a
                // left value of 0 counts as changed even though 0 is inside its range.
                this.DefaultValue = false;
                return;
            }
            else
                if (this.BackTiltBottom != AdjImgPosition.TiltBottomDefault)
                {
                    this.DefaultValue = false;
                    return;
                }
            else
                if (this.FrontTiltLeft != AdjImgPosition.TiltLrDefault)
                {
                    this.DefaultValue = false;
                    return;
                }
            else
                if (this.BackTiltLeft != AdjImgPosition.TiltLrDefault)
                {
                    this.DefaultValue = false;
                    return;
                }
            else
                if (this.FrontTiltRight != AdjImgPosition.TiltLrDefault)
                {
                    this.DefaultValue = false;
                    return;
                }
            else
                if (this.BackTiltRight != AdjImgPosition.TiltLrDefault)
                {
                    this.DefaultValue = false;
                    return;
                }

            // Trapez調整
            if (this.FrontTrapezHight != AdjImgPosition.TrapezHeightDefault)
            {
                // Trapezoid heights are compared with 2500, and bottoms and tops with 3600.
                this.DefaultValue = false;
                return;
            }
            else
                if (this.BackTrapezHight != AdjImgPosition.TrapezHeightDefault)
                {
                    this.DefaultValue = false;
                    return; ;
                }
            else
                if (this.FrontTrapezBottom != AdjImgPosition.TrapezBottomDefault)
                {
                    this.DefaultValue = false;
                    return;
                }
            else
                if (this.BackTrapezBottom != AdjImgPosition.TrapezBottomDefault)
                {
                    this.DefaultValue = false;
                    return;
                }
            else
                if (this.FrontTrapezTop != AdjImgPosition.TrapezTopDefault)
                {
                    this.DefaultValue = false;
                    return;
                }
            else
                if (this.BackTrapezTop != AdjImgPosition.TrapezTopDefault)
                {
                    this.DefaultValue = false;
                    return;
                }

            // Rangle調整
            if (this.FrontRangleLength != AdjImgPosition.RangleLengthDefault)
            {
                // Rangle lengths are compared with 2500, and bottoms and tops with 200.
                this.DefaultValue = false;
                return;
            }
            else
                if (this.BackRangleLength != AdjImgPosition.RangleLengthDefault)
                {
                    this.DefaultValue = false;
                    return;
                }
            else
                if (this.FrontRangleBottom != AdjImgPosition.RangleBottomDefault)
                {
                    this.DefaultValue = false;
                    return;
                }
            else
                if (this.BackRangleBottom != AdjImgPosition.RangleBottomDefault)
                {
                    this.DefaultValue = false;
                    return;
                }
            else
                if (this.FrontRangleTop != AdjImgPosition.RangleTopDefault)
                {
                    this.DefaultValue = false;
                    return;
                }
            else
                if (this.BackRangleTop != AdjImgPosition.RangleTopDefault)
                {
                    this.DefaultValue = false;
                    return;
                }

            // Reached only when none of the 26 comparisons returned early.
            this.DefaultValue = true;
        }

        /// <summary>
        /// Recomputes only defaultValueTopReg, from FrontTopReg and BackTopReg; the flag becomes
        /// true only when both are 0.
        /// </summary>
        public void checkTopRegDefault()
        {
            if (this.FrontTopReg != AdjImgPosition.RegDefault)
            {
                this.defaultValueTopReg = false;
                return;
            }

            else
                if (this.BackTopReg != AdjImgPosition.RegDefault)
                {
                    this.defaultValueTopReg = false;
                    return;
                }

            this.defaultValueTopReg = true;
        }

        /// <summary>
        /// Same pattern for side registration: false if FrontSideReg or BackSideReg is nonzero,
        /// otherwise true.
        /// </summary>
        public void checkSideRegDefault()
        {
            if (this.FrontSideReg != AdjImgPosition.RegDefault)
            {
                this.defaultValueSideReg = false;
                return;
            }

            else
                if (this.BackSideReg != AdjImgPosition.RegDefault)
                {
                    this.defaultValueSideReg = false;
                    return;
                }

            this.defaultValueSideReg = true;
        }

        /// <summary>
        /// Four comparisons against MagDefault; for example, BackHmag -3 with the rest at 0 reaches
        /// the last test and sets false.
        /// </summary>
        public void checkVmagHmagDefault()
        {
            if (this.FrontVmag != AdjImgPosition.MagDefault)
            {
                this.defaultValueVmagHmag = false;
                return;
            }
            else
                if (this.FrontHmag != AdjImgPosition.MagDefault)
                {
                    this.defaultValueVmagHmag = false;
                    return;
                }
            else
                if (this.BackVmag != AdjImgPosition.MagDefault)
                {
                    this.defaultValueVmagHmag = false;
                    return;
                }
            else
                if (this.BackHmag != AdjImgPosition.MagDefault)
                {
                    this.defaultValueVmagHmag = false;
                    return;
                }

            this.defaultValueVmagHmag = true;
        }

        /// <summary>
        /// Tilt group check with the same order and defaults as the tilt part of checkDefault,
        /// writing only defaultValueTilt.
        /// </summary>
        public void checkTiltDefault()
        {
            // 台形補正
            if (this.FrontTiltBottom != AdjImgPosition.TiltBottomDefault)
            {
                this.defaultValueTilt = false;
                return;
            }
            else
                if (this.BackTiltBottom != AdjImgPosition.TiltBottomDefault)
                {
                    this.defaultValueTilt = false;
                    return;
                }
            else
                if (this.FrontTiltLeft != AdjImgPosition.TiltLrDefault)
                {
                    this.defaultValueTilt = false;
                    return;
                }
            else
                if (this.BackTiltLeft != AdjImgPosition.TiltLrDefault)
                {
                    this.defaultValueTilt = false;
                    return;
                }
            else
                if (this.FrontTiltRight != AdjImgPosition.TiltLrDefault)
                {
                    this.defaultValueTilt = false;
                    return;
                }
            else
                if (this.BackTiltRight != AdjImgPosition.TiltLrDefault)
                {
                    this.defaultValueTilt = false;
                    return;
                }

            this.defaultValueTilt = true;


        }

        /// <summary>
        /// Trapezoid group check with the same comparisons as the trapezoid part of checkDefault,
        /// writing only defaultValueTrapez.
        /// </summary>
        public void checkTrapezDefault()
        {
            // Trapez調整
            if (this.FrontTrapezHight != AdjImgPosition.TrapezHeightDefault)
            {
                this.defaultValueTrapez = false;
                return;
            }
            else
                if (this.BackTrapezHight != AdjImgPosition.TrapezHeightDefault)
                {
                    this.defaultValueTrapez = false;
                    return; ;
                }
            else
                if (this.FrontTrapezBottom != AdjImgPosition.TrapezBottomDefault)
                {
                    this.defaultValueTrapez = false;
                    return;
                }
            else
                if (this.BackTrapezBottom != AdjImgPosition.TrapezBottomDefault)
                {
                    this.defaultValueTrapez = false;
                    return;
                }
            else
                if (this.FrontTrapezTop != AdjImgPosition.TrapezTopDefault)
                {
                    this.defaultValueTrapez = false;
                    return;
                }
            else
                if (this.BackTrapezTop != AdjImgPosition.TrapezTopDefault)
                {
                    this.defaultValueTrapez = false;
                    return;
                }

            this.defaultValueTrapez = true;
        }

        /// <summary>
        /// Rangle group check with the same comparisons as the Rangle part of checkDefault, writing
        /// only defaultValueRangle.
        /// </summary>
        public void checkRangleDefault()
        {
            // Rangle調整
            if (this.FrontRangleLength != AdjImgPosition.RangleLengthDefault)
            {
                this.defaultValueRangle = false;
                return;
            }
            else
                if (this.BackRangleLength != AdjImgPosition.RangleLengthDefault)
                {
                    this.defaultValueRangle = false;
                    return;
                }
            else
                if (this.FrontRangleBottom != AdjImgPosition.RangleBottomDefault)
                {
                    this.defaultValueRangle = false;
                    return;
                }
            else
                if (this.BackRangleBottom != AdjImgPosition.RangleBottomDefault)
                {
                    this.defaultValueRangle = false;
                    return;
                }
            else
                if (this.FrontRangleTop != AdjImgPosition.RangleTopDefault)
                {
                    this.defaultValueRangle = false;
                    return;
                }
            else
                if (this.BackRangleTop != AdjImgPosition.RangleTopDefault)
                {
                    this.defaultValueRangle = false;
                    return;
                }

            this.defaultValueRangle = true;
        }

        /// <summary>
        /// Exposes the registration clamp bounds so a caller can limit input to what the setters
        /// accept; no other group has such getters.
        /// </summary>
        public short GetRegMax()
        {
            return AdjImgPosition.RegMax;
        }
        /// <summary>
        /// Returns -100, the lower bound all four registration setters clamp to.
        /// </summary>
        public short GetRegMin()
        {
            return AdjImgPosition.RegMin;
        }

        /// <summary>
        /// Sets every flag true first, then loads the defaults. The value setters never touch the
        /// flags, so the order has no effect, and the flags end up correct because every checked
        /// value is at its default afterwards.
        /// </summary>
        public AdjImgPosition()
        {
            //デフォルトでは
            this.DefaultValue = true;

            //各セクション毎の変更
            this.DefaultValueTopReg = true;
            this.DefaultValueSideReg = true;
            this.DefaultValueVmagHmag = true;
            this.DefaultValueTilt = true;
            this.DefaultValueTrapez = true;
            this.DefaultValueRangle = true;

            //調整値の初期化
            this.FrontTopReg = AdjImgPosition.RegDefault;
            // Registration and Vmag/Hmag values start at 0, which lies inside -100..100, so these
            // setter calls store 0 unchanged.
            this.BackTopReg = AdjImgPosition.RegDefault;
            this.FrontSideReg = AdjImgPosition.RegDefault;
            this.BackSideReg = AdjImgPosition.RegDefault;

            this.FrontVmag = AdjImgPosition.MagDefault;
            this.FrontHmag = AdjImgPosition.MagDefault;
            this.BackVmag = AdjImgPosition.MagDefault;
            this.BackHmag = AdjImgPosition.MagDefault;

            // Tilt values start at 3600 for bottoms and 200 for left and right, both within their
            // ranges.
            this.FrontTiltBottom = AdjImgPosition.TiltBottomDefault;
            this.FrontTiltLeft = AdjImgPosition.TiltLrDefault;
            this.FrontTiltRight = AdjImgPosition.TiltLrDefault;
            this.BackTiltBottom = AdjImgPosition.TiltBottomDefault;
            this.BackTiltLeft = AdjImgPosition.TiltLrDefault;
            // Assigns the backing field directly instead of going through the BackTiltRight
            // property; since 200 is inside 0..3302, the result equals what the setter would
            // store.
            this.backTiltRight = AdjImgPosition.TiltLrDefault;

            // Trapezoid heights start at 2500, and bottoms and tops at 3600.
            this.FrontTrapezHight = AdjImgPosition.TrapezHeightDefault;
            this.FrontTrapezBottom = AdjImgPosition.TrapezBottomDefault;
            this.FrontTrapezTop = AdjImgPosition.TrapezTopDefault;
            this.BackTrapezHight = AdjImgPosition.TrapezHeightDefault;
            this.BackTrapezBottom = AdjImgPosition.TrapezBottomDefault;
            this.BackTrapezTop = AdjImgPosition.TrapezTopDefault;

            // Rangle lengths start at 2500, and bottoms and tops at 200; the U/L values are never
            // assigned and keep the short default of 0.
            this.FrontRangleLength = AdjImgPosition.RangleLengthDefault;
            this.FrontRangleBottom = AdjImgPosition.RangleBottomDefault;
            this.FrontRangleTop = AdjImgPosition.RangleTopDefault;
            this.BackRangleLength = AdjImgPosition.RangleLengthDefault;
            this.BackRangleBottom = AdjImgPosition.RangleBottomDefault;
            this.BackRangleTop = AdjImgPosition.RangleTopDefault;

        }
    }
}
