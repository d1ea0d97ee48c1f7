/*
 * Defines the markers of the saved design file: an int ID for the file, a settings marker, and one
 * present byte and one absent byte for each of the four text, image and curved text slots. No
 * value repeats, so a single byte tells both which slot follows and whether it holds content.
 */
namespace CDEditor
{
    public struct DLP_File_Markers
    {
        /// <summary>
        /// Unlike the markers below, this is an int, so it is four bytes wide rather than one.
        /// </summary>
        public const int DLP_File_ID = 1135738052;

        public const byte Settings = 5;

        public const byte TXInput1_Present = 12;
        public const byte TXInput1_Absent = 13;
        public const byte TXInput2_Present = 17;
        public const byte TXInput2_Absent = 23;
        public const byte TXInput3_Present = 24;
        public const byte TXInput3_Absent = 32;
        public const byte TXInput4_Present = 33;
        public const byte TXInput4_Absent = 37;
        public const byte Image1_Present = 39;
        public const byte Image1_Absent = 42;
        public const byte Image2_Present = 43;
        public const byte Image2_Absent = 47;
        public const byte Image3_Present = 54;
        public const byte Image3_Absent = 67;
        public const byte Image4_Present = 87;
        public const byte Image4_Absent = 89;

        /// <summary>
        /// The curved text markers are above 127, so they rely on the full unsigned byte range.
        /// </summary>
        public const byte CurvedText1_Present = 139;
        public const byte CurvedText1_Absent = 147;
        public const byte CurvedText2_Present = 155;
        public const byte CurvedText2_Absent = 169;
        public const byte CurvedText3_Present = 179;
        public const byte CurvedText3_Absent = 233;
        public const byte CurvedText4_Present = 237;
        public const byte CurvedText4_Absent = 249;
    }
}
