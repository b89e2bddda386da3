using System;

namespace VeldeTor
{
    /// <summary>
    /// Static holder for device limits, calibration data sizes, file type markers and the index of
    /// each peak-calculation setting, plus helpers that search name arrays and classify settings.
    /// </summary>
    internal class ConstVal
    {
        #region Constant

        /* Device count */
        public const int MAXDEVICE = 4;     // Max device count
        public const int MAXCHANNELS = 3;   // Max channels of device

        /* Algorithm constants */
        public const int MAXPEAKS = 5;		// Max peaks

        /* Algorithm Parameters */
        public const int COUNT_DCPARAM8 = 8;    // Count of double parameters 8

        /* Algorithm constants */
        public const int MAXPTS = 100;      // Max points

        public const int COUNT_MATERIALS = 500;    // Max materials

        /* File read-write constants */
        public const int SIZE_DCFGSINGLESPEC = 147601952;  // size of single spectrum configure parameters
        public const int SIZE_DCFGSINGLECHANNEL = 12300120;    // size of single channel configure parameters
        public const int SIZE_HWSINGLESPEC = 390656;    // size of single spectrum hardware calibration data
        public const int SIZE_HWSINGLECHANNEL = 32512; // size of single channel hardware calibration data
        public const int SIZE_SINGLEINTENSITYCALI = 4096000;    // size of single intensity calibration data
        /// <summary>
        /// Position of the dark data inside one intensity calibration block of
        /// SIZE_SINGLEINTENSITYCALI.
        /// </summary>
        public const int OFFSET_DARK = 2500;    // offset of dark data in intensity calibration data

        /* Recognize file type */
        public const int IMARK = 99981;     // confocal formal spectrum
        public const int IMARK1 = 99982;    // Barrier glass 4.0
        public const int IMARK2 = 99983;    // Positive lens 4.0
        public const int IMARK3 = 99984;    // Color separating mirror 2.0
        public const int IMARK4 = 99985;    // Commercial Lens Separation Unit 1.2
        public const int IMARK5 = 99986;    // CE300 2.5
        public const int IMARK6 = 99987;    // New confocal spectrum of N3 6.5
        public const int IMARK7 = 99988;    // New N3 confocal spectroscopy with ten points added to Calibration

        /* Size constants */
        public const int MAXWIDTH = 728;

        #endregion

        #region Common parameter definition

        /// <summary>
        /// Setting indices run from 1 to 48, so an array sized COUNT_CALCPARAM (49) can be indexed
        /// directly by these constants with slot 0 unused. A new setting needs the next index, this
        /// count raised, and a case in FindParamType.
        /// </summary>
        public const int COUNT_CALCPARAM = 49;

        public const int def_bSGaussian = 1;    // Whether to use Gauss to calculate peak position
        public const int def_iSGDim = 2;        // Peak calculation Gauss calculation
        public const int def_bBGaussian = 3;    // If Gauss is used to calculate background
        public const int def_iBGDim = 4;        // Gauss count for background calculation
        public const int def_bDCorrect = 5;     // If dark correction is performed
        public const int def_bECHOCorrect = 6;  // Is the echo echoed?
        public const int def_bRCorrect = 7;     // Whether Raman correction
        public const int def_iRACount = 8;      // Adjust the number of Raman distances
        public const int def_bCLVal = 9;        // If the effect of adjacent pixels is considered in the calculation
        public const int def_fCRatio = 10;       // Consider the proportion
        public const int def_ucFPType = 11;     // Is the fingerprint background available? 0 - no 1 - YES
        public const int def_iRPnt = 12;        // Fingerprint reference point
        public const int def_fWWidth = 13;      // Wavelength width
        public const int def_iIPnt = 14;        // Moving reference point
        public const int def_fRfnAngle = 15;    // Reference angle
        public const int def_iDHigh = 16;       // Detection height
        public const int def_iDWidth = 17;      // Search for width
        public const int def_bSPixel = 18;      // Sum pixel
        public const int def_fSPRatio = 19;     // Sum pixels
        public const int def_fHWWRatio = 20;    // Timely wavelength correction
        public const int def_bHeight = 21;      // Peak detection
        public const int def_iHThd = 22;        // Peak cold throttle
        public const int def_bSpace = 23;       // Is a minimum interval applied?
        public const int def_iSThd = 24;        // Minimum distance between two peaks
        public const int def_bAngle = 25;       // Slope limit
        public const int def_fAThd = 26;        // Slope threshold
        public const int def_bSubtract = 27;    // Whether to use channel subtraction
        public const int def_iPeaks = 28;       // Calculate peaks
        public const int def_iModTPoint = 29;   // Fingerprint Mold Traversal
        public const int def_iModMItn = 30;     // Peak of the molded reference
        public const int def_iModLItn = 31;     // Peak on the left side of the die
        public const int def_iModRItn = 32;     // Peak on the right side of the die
        public const int def_fModLAngle = 33;   // Left side of dial angle
        public const int def_fModRAngle = 34;   // On the right side of the die
        public const int def_fModWWidth = 35;   // Die wavelength width
        public const int def_iCPeakMode = 36;   // Reference Peak Select Mode
        public const int def_bAEptGain = 37;    // Automatically adjust on the material
        public const int def_iAEGRefFps = 38;   // Automatically adjust Gain and Reference Fps
        public const int def_fLVItnRangeRa = 39;	// Lower Voltage threshold range ratio
        public const int def_fHVItnRangeRa = 40;	// Upper Voltage threshold range ratio
        public const int def_bSPrecedence = 41; // Signal Precedence
        public const int def_iMaxAngleRef = 42; // Angle compensation maximum
        public const int def_iAngleRefThd = 43; // Maximum angle compensation determination threshold
        public const int def_fValidRaThd1 = 44; // FirstValidRaThd
        public const int def_fValidRaThd2 = 45; // BiValidRaThd
        public const int def_iUniformization = 46; // Uniformization
        public const int def_iTMShaftRa = 47;   // TM shaft
        public const int def_bTMShaft = 48;     // TM

        #endregion
        #region Operation function

        /// <summary>
        /// Marks every position in the first rscCnt entries of TargetStr that equals rscStr, so
        /// duplicates are all flagged. Entries already true in bFinded stay true, because nothing
        /// is ever reset to false here. rscCnt must not exceed the length of either array.
        /// </summary>
        public static void FindStringPos(ref string[] TargetStr, ref string rscStr, ref bool[] bFinded, int rscCnt)
        {
            for (int i = 0; i < rscCnt; i++)
            {
                // String equality here is ordinal and case-sensitive, so "Peaks" does not match
                // "peaks". A null entry matches only when rscStr is null too.
                if (TargetStr[i] == rscStr)
                {
                    bFinded[i] = true;
                }
            }
        }
        /// <summary>
        /// Returns the index of the first match among the first rscCnt entries, or -1 when nothing
        /// matches or rscCnt is 0 or less. For {"a","b","a"} and "a" the result is 0, not 2.
        /// </summary>
        public static int FindCalcStringPos(ref string[] TargetStr, ref string rscStr, int rscCnt)
        {
            int iRet = -1;
            for (int i = 0; i < rscCnt; i++)
            {
                if (TargetStr[i] == rscStr)
                {
                    iRet = i;
                    break;
                }
            }
            return iRet;
        }

        /// <summary>
        /// Maps a setting index to its value type: 1 integer, 2 boolean, 3 real. Any index without
        /// a case, including 0 or values above 48, returns -1, so callers must handle -1 before
        /// choosing how to parse or show the value.
        /// </summary>
        public static int FindParamType(int paramIdx)
        {
            int iRet = -1;
            switch (paramIdx)
            {
                case ConstVal.def_iSGDim:		// Peak calculation Gauss calculation
                case ConstVal.def_iBGDim:		// Gauss calculation for background
                case ConstVal.def_iRACount:		// Raman distance-adjusting work count
                case ConstVal.def_ucFPType:		// Is fingerprint background available? 0 - no 1 - yes
                case ConstVal.def_iRPnt:		// Fingerprint reference point
                case ConstVal.def_iIPnt:		// Moving reference point
                case ConstVal.def_iDHigh:		// Detection of height
                case ConstVal.def_iDWidth:		// Search for width
                case ConstVal.def_iHThd:		// Peak Cold Throttle
                case ConstVal.def_iSThd:		// Minimum distance between two peaks
                case ConstVal.def_iPeaks:		// Calculate peaks
                case ConstVal.def_iModTPoint:	// Fingerprint Mold Traversal
                case ConstVal.def_iModMItn:     // Peak on the inner edge of the molded reference
                case ConstVal.def_iModLItn:		// Peak on the left side of the die
                case ConstVal.def_iModRItn:		// Peak on the right side of the die
                case ConstVal.def_iCPeakMode:	// Reference Peak select Mode
                case ConstVal.def_iAEGRefFps:	// Automatically adjust the work count of Gain and Reference Fps
                case ConstVal.def_iMaxAngleRef:	// Angle compensation maximum
                case ConstVal.def_iAngleRefThd:	// Angle compensation maximum determination threshold
                case ConstVal.def_iUniformization:
                case ConstVal.def_iTMShaftRa:
                    iRet = 1;       // Integer value
                    break;

                case ConstVal.def_bSGaussian:	// Whether to use Gauss to calculate peak position
                case ConstVal.def_bBGaussian:	// If Gauss is used to calculate background
                case ConstVal.def_bDCorrect:	// If dark correction is performed
                case ConstVal.def_bECHOCorrect:	// Whether the pairs should be paired up
                case ConstVal.def_bRCorrect:	// Whether Raman correction
                case ConstVal.def_bCLVal:		// If the effect of adjacent pixels is considered in the calculation
                case ConstVal.def_bSPixel:		// Sum pixel
                case ConstVal.def_bHeight:		// Peak detection
                case ConstVal.def_bSpace:		// Is a minimum interval applied?
                case ConstVal.def_bAngle:		// Slope limit
                case ConstVal.def_bSubtract:	// Whether to use channel subtraction
                case ConstVal.def_bAEptGain:	// Automatically adjust Gain on the material
                case ConstVal.def_bSPrecedence:	// Signal Priority
                case ConstVal.def_bTMShaft:
                    iRet = 2;       // Boolean value
                    break;

                case ConstVal.def_fCRatio:		// Consider the proportion
                case ConstVal.def_fWWidth:		// Wavelength width
                case ConstVal.def_fRfnAngle:	// Reference angle
                case ConstVal.def_fSPRatio:		// Sum pixels
                case ConstVal.def_fHWWRatio:	// Timely wavelength correction
                case ConstVal.def_fAThd:		// Oblique Throttle
                case ConstVal.def_fModLAngle:	// Left side of dial angle
                case ConstVal.def_fModRAngle:	// On the right side of the die
                case ConstVal.def_fModWWidth:	// Die wavelength width
                case ConstVal.def_fLVItnRangeRa:	// Lower Voltage threshold range ratio
                case ConstVal.def_fHVItnRangeRa:	// Upper limit Voltage threshold range ratio
                case ConstVal.def_fValidRaThd1:
                case ConstVal.def_fValidRaThd2:
                    iRet = 3;       // Real value
                    break;
            }
            return iRet;
        }

        // Device Parameter Changed
        // count : Channel count
        // return : Whether the device parameters are changed
        public static bool DeviceParamChanged(ref bool[] changed, int count)
        {
            for (int c = 0; c < count; c++)
            {
                if (changed[c] == true)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion
    }
}
