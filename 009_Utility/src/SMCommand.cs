/*
 * Value types that mirror the record layouts exchanged with a native electronic-scale interface
 * through P/Invoke marshalling. Each int is marshalled as a 4-byte I4. Each ByValArray is laid out
 * inline at exactly its SizeConst length, and nested structs are embedded inline. Because these
 * structs carry no StructLayout attribute, they use the default sequential layout, so field order
 * and array sizes define the native layout and must not be changed. Each struct's Initialize
 * method (Initializa on SM_EANData) allocates its arrays at those exact lengths;
 * PluFIle.Initialize cascades into its nested structs. Call Initialize on a fresh value before
 * filling it or passing it to native code.
 */
using System.Runtime.InteropServices;

namespace Utility
{
    /// <summary>
    /// 电子秤数据结构体(SM = Smart Commerce)
    /// </summary>
    #region API_Prototypes

    public struct SM_EANData
    {
        // 缺省宣告为 char[] 时，将按 Unicode 进行编排。
        // 如果您用的是写死长度的 C语言字符串，则必须使用：
        // [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        // public string ItemCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] ItemCode;
        /// <summary>
        /// BarCodeType and BarRightData follow the 10-byte ItemCode, so under default alignment
        /// padding is inserted before them.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int BarCodeType;
        [MarshalAs(UnmanagedType.I4)]
        public int BarRightData;

        /// <summary>
        /// Allocates ItemCode at its declared length of 10. A default-constructed struct leaves the
        /// array null.
        /// </summary>
        public void Initializa()
        {
            ItemCode = new byte[10];
        }
    }
    /// <summary>
    /// Each element occupies 104 bytes inline: a 4-byte font size plus 100 bytes of text. No
    /// padding is needed, because 104 is a multiple of 4.
    /// </summary>
    public struct SM_ASCII_TXT
    {
        [MarshalAs(UnmanagedType.I4)]
        public int TwsFontSize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public byte[] TxtValue;

        public void Initialize()
        {
            TxtValue = new byte[100];
        }
    }

    /// <summary>
    /// Its single byte array is 49 bytes long. It must be allocated through Initialize at that
    /// exact length.
    /// </summary>
    public struct MutilBarcode
    {
        [MarshalAs(UnmanagedType.I4)]
        public int MutilBarFunc;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 49)]
        public byte[] MutilBarData;
        [MarshalAs(UnmanagedType.I4)]
        public int MutilBarType;

        public void Initialize()
        {
            MutilBarData = new byte[49];
        }
    }

    /// <summary>
    /// Full PLU record. EAN_Data, MBarcode1 and Discount are embedded inline, and the three
    /// SM_ASCII_TXT arrays are inline runs of 4, 15 and 30 elements.
    /// </summary>
    public struct PluFIle
    {
        // 自动增量
        [MarshalAs(UnmanagedType.I4)]
        public int PLUNo;
        [MarshalAs(UnmanagedType.I4)]
        public int WeightUnit;
        [MarshalAs(UnmanagedType.I4)]
        public int UPriceOverride;
        [MarshalAs(UnmanagedType.I4)]
        public int UPrice;
        [MarshalAs(UnmanagedType.I4)]
        public int LabelFormat1;
        [MarshalAs(UnmanagedType.I4)]
        public int LabelFormat2;
        // 具体编码查[API_Note.cs]
        [MarshalAs(UnmanagedType.I4)]
        public int BarFormat;
        [MarshalAs(UnmanagedType.I4)]
        public int EANFlags;
        // EAN条码数据
        [MarshalAs(UnmanagedType.Struct)]
        public SM_EANData EAN_Data;
        // 折扣优先
        [MarshalAs(UnmanagedType.I4)]
        public int MG;
        [MarshalAs(UnmanagedType.I4)]
        public int SBDate;
        [MarshalAs(UnmanagedType.I4)]
        public int UBDate;
        [MarshalAs(UnmanagedType.I4)]
        public int Cost;
        [MarshalAs(UnmanagedType.I4)]
        public int Tare;
        [MarshalAs(UnmanagedType.I4)]
        public int QTY;
        [MarshalAs(UnmanagedType.I4)]
        public int TaxNo;
        [MarshalAs(UnmanagedType.I4)]
        public int Traceability;
        [MarshalAs(UnmanagedType.I4)]
        public int TraceabilityL;
        [MarshalAs(UnmanagedType.Struct)]
        public MutilBarcode MBarcode1;
        [MarshalAs(UnmanagedType.Struct)]
        public SMDiscount Discount;
        /// <summary>
        /// The four text blocks take 4 × 104 = 416 bytes. Likewise, Ingredient takes 15 × 104 =
        /// 1560 bytes and SPMessage takes 30 × 104 = 3120 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public SM_ASCII_TXT[] Commodity;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public SM_ASCII_TXT[] Ingredient;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public SM_ASCII_TXT[] SPMessage;

        /// <summary>
        /// This method mutates the struct it is called on, so it must be called on a variable or
        /// array element, not on a copy such as a property result. Discount is only
        /// default-constructed here, and nothing further is initialised inside it.
        /// </summary>
        public void Initialize()
        {
            EAN_Data = new SM_EANData();
            EAN_Data.Initializa();

            MBarcode1 = new MutilBarcode();
            MBarcode1.Initialize();

            Discount = new SMDiscount();

            Commodity = new SM_ASCII_TXT[4];
            for (int i = 0; i < Commodity.Length; i++)
            {
                Commodity[i] = new SM_ASCII_TXT();
                // Indexing an array yields the element itself rather than a copy, so Initialize
                // allocates the TxtValue array inside the stored element.
                Commodity[i].Initialize();
            }

            Ingredient = new SM_ASCII_TXT[15];
            for (int i = 0; i < Ingredient.Length; i++)
            {
                Ingredient[i] = new SM_ASCII_TXT();
                Ingredient[i].Initialize();
            }

            SPMessage = new SM_ASCII_TXT[30];
            for (int i = 0; i < SPMessage.Length; i++)
            {
                SPMessage[i] = new SM_ASCII_TXT();
                SPMessage[i].Initialize();
            }
        }
    }

    /// <summary>
    /// Name is a fixed 16-byte field. Text longer than 16 bytes must be cut before it is copied in.
    /// </summary>
    public struct MGFile
    {
        [MarshalAs(UnmanagedType.I4)]
        public int RecordNo;
        [MarshalAs(UnmanagedType.I4)]
        public int RecSize;
        [MarshalAs(UnmanagedType.I4)]
        public int LnDeptNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Name;
        [MarshalAs(UnmanagedType.I4)]
        public int TaxRateNo;

        public void Initialize()
        {
            Name = new byte[16];
        }
    }

    /// <summary>
    /// Shares the RecordNo, RecSize and 16-byte Name layout of MGFile, but ends with CodeType
    /// instead of a department and tax number.
    /// </summary>
    public struct DeptFile
    {
        [MarshalAs(UnmanagedType.I4)]
        public int RecordNo;
        [MarshalAs(UnmanagedType.I4)]
        public int RecSize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Name;
        [MarshalAs(UnmanagedType.I4)]
        public int CodeType;

        public void Initialize()
        {
            Name = new byte[16];
        }
    }

    /// <summary>
    /// Transaction record whose three byte arrays are 9, 14 and 50 bytes long, holding the trace
    /// code, item code and item name. Initialize allocates all three.
    /// </summary>
    public struct PLUTotalTranFile
    {
        // 自动增量
        [MarshalAs(UnmanagedType.I4)]
        public int RecordNo;
        [MarshalAs(UnmanagedType.I4)]
        public int PLUNo;
        [MarshalAs(UnmanagedType.I4)]
        public int UPrice;
        [MarshalAs(UnmanagedType.I4)]
        public int Weight;
        [MarshalAs(UnmanagedType.I4)]
        public int QTY;
        [MarshalAs(UnmanagedType.I4)]
        public int TPrice;
        [MarshalAs(UnmanagedType.I4)]
        public int Date;
        [MarshalAs(UnmanagedType.I4)]
        public int Time;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
        public byte[] TraceCode;
        [MarshalAs(UnmanagedType.I4)]
        public int Reserve;
        [MarshalAs(UnmanagedType.I4)]
        public int ScaleNo;

        [MarshalAs(UnmanagedType.I4)]
        public int BPrice;
        [MarshalAs(UnmanagedType.I4)]
        public int APrice;
        //条码
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
        public byte[] ItemCode;
        //品名
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public byte[] ItemName;

        public void Initialize()
        {
            TraceCode = new byte[9];
            ItemCode = new byte[14];
            ItemName = new byte[50];
        }
    }
    #endregion

}
