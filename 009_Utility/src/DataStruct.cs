/*
 * Describes four fixed binary records that the interop marshaller converts to and from unmanaged
 * memory, field by field in declaration order. C# structs default to sequential layout, so each
 * field's position and the default 4-byte alignment of its ints fix its byte offset in the
 * unmanaged image. Every int is marshalled as a 4-byte signed value, and every byte array as an
 * inline block of exactly SizeConst bytes. Each struct's Initialize must run before its arrays are
 * filled or marshalled, because a default-constructed struct holds null array references.
 */
using System.Runtime.InteropServices;

namespace Utility {
    /// <summary>
    /// One receipt record of 672 marshalled bytes: mostly 4-byte ints, plus two inline byte blocks.
    /// Moving, adding or removing any field, including the Dummy and Reserve slots, shifts every
    /// later offset.
    /// </summary>
    public struct ReceiptTotal {
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int RecordNo;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int RecordSize;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int NTrans;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int BufStat;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int RCTNo;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int ActTrans;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int RefundTrans;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int NewPLUTrans;
        /// <summary>
        /// This 17-byte inline block sits at offsets 32 to 48, after eight 4-byte ints (8 × 4 =
        /// 32). Its odd length leaves the next int misaligned, so the marshaller pads it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public byte[] ClerkName;
        /// <summary>
        /// Starts at offset 52, not 49: 32 + 17 = 49 is rounded up to the next multiple of 4,
        /// leaving three padding bytes after ClerkName.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int AdSubStat;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int Dummy1;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int Weight;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int QTY;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int SubGAmt;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int NPrice;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int SubNetAmt;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int TSubNetAmt;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PriceWTax;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int TPriceWTax;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int AmtOfATax;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int AmtOfVTax;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int TAmtOfATax;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int TAmtOfVTax;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int SubDiscAmt;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int SubDiscP;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int SubItDiscAmt;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int SubItDiscRem;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int AmtOfRebate;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int CashRecv;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int NoOfCashPay;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int ValOfCheques;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int NoOfCheques;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int ValOfVoucher;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int NoOfVoucher;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int FCustomerNo;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int FCustomerTbl;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int ValOfCredit;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int NoOfCredit;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int Dummy2;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int SaleDate;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int Dummy3;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int SaleTime;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int ScalePtNo;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int ClerkNo;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int RTRCTNo;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int ScaleNo;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int TenderAmt;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int ChangeAmt;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int DiscAmt;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int NetAmt;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int CustomerNo;
        /// <summary>
        /// Starts at offset 220, after the int run from 52 to 216. Its 16 bytes are a multiple of
        /// 4, so EFTChange follows directly at 236 with no padding.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Barcode;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int EFTChange;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int EFTChangeNo;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int Bonus;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int AmtWGST;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int AmtWOGST;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int RoundingAmt;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayNo;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int Dummy4;
        /// <summary>
        /// Sixteen groups of five ints follow, starting here at offset 268. Each group is PayNo,
        /// PayQTY, PayAmtL, PayAmtE and Reserve, so 20 bytes. Group k starts at 268 + 20 × (k − 1);
        /// for example, group 16 starts at 268 + 300 = 568 and ends at 587.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayNo1;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayQTY1;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayAmtL1;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayAmtE1;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int Reserve1;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayNo2;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayQTY2;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayAmtL2;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayAmtE2;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int Reserve2;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayNo3;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayQTY3;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayAmtL3;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayAmtE3;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int Reserve3;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayNo4;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayQTY4;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayAmtL4;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayAmtE4;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int Reserve4;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayNo5;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayQTY5;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayAmtL5;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayAmtE5;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int Reserve5;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayNo6;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayQTY6;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayAmtL6;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayAmtE6;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int Reserve6;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayNo7;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayQTY7;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayAmtL7;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayAmtE7;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int Reserve7;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayNo8;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayQTY8;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayAmtL8;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayAmtE8;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int Reserve8;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayNo9;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayQTY9;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayAmtL9;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayAmtE9;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int Reserve9;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayNo10;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayQTY10;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayAmtL10;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayAmtE10;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int Reserve10;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayNo11;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayQTY11;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayAmtL11;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayAmtE11;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int Reserve11;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayNo12;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayQTY12;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayAmtL12;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayAmtE12;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int Reserve12;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayNo13;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayQTY13;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayAmtL13;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayAmtE13;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int Reserve13;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayNo14;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayQTY14;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayAmtL14;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayAmtE14;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int Reserve14;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayNo15;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayQTY15;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayAmtL15;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayAmtE15;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int Reserve15;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayNo16;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayQTY16;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayAmtL16;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PayAmtE16;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int Reserve16;
        /// <summary>
        /// Ten RCTTaxAmt ints occupy offsets 588 to 627. The ten AmtETax ints that follow occupy
        /// 628 to 667.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int RCTTaxAmt1;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int RCTTaxAmt2;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int RCTTaxAmt3;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int RCTTaxAmt4;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int RCTTaxAmt5;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int RCTTaxAmt6;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int RCTTaxAmt7;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int RCTTaxAmt8;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int RCTTaxAmt9;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int RCTTaxAmt10;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int AmtETax1;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int AmtETax2;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int AmtETax3;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int AmtETax4;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int AmtETax5;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int AmtETax6;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int AmtETax7;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int AmtETax8;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int AmtETax9;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int AmtETax10;
        /// <summary>
        /// Last field, at offset 668. It brings the marshalled size to 672 bytes, a multiple of 4,
        /// so no trailing padding is added.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int CreditRecNo;

        /// <summary>
        /// Allocates ClerkName and Barcode as zero-filled arrays whose lengths match their
        /// SizeConst values (17 and 16); keep those pairs equal if either changes. Calling it again
        /// replaces both arrays and discards their contents. Because this is a struct, call it on
        /// the variable itself, not on a copy such as a value returned from a property or list
        /// indexer, or the stored record keeps its old arrays.
        /// </summary>
        public void Initialize() {
            this.ClerkName = new byte[17];
            this.Barcode = new byte[16];
        }
    }
    /// <summary>
    /// One stock record of 152 marshalled bytes: thirteen ints at offsets 0 to 51, then two inline
    /// byte blocks that fill the rest.
    /// </summary>
    public struct StockOperation {
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int RecordNo;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int RecordSize;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int Time;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int Date;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int Dummy1;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int ScaleNo;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PluNo;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int WeightOrQTY;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int ListNo;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int ItemType;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int StockType;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int Status;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int RtReason;
        /// <summary>
        /// Occupies offsets 52 to 77. Because no int follows it directly, its 26-byte length needs
        /// no padding before Reserved.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26)]
        public byte[] InboundNo;
        /// <summary>
        /// Occupies offsets 78 to 151. This brings the total to 152 bytes, a multiple of 4, so no
        /// trailing padding is added.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 74)]
        public byte[] Reserved;
        /// <summary>
        /// Sizes both arrays to their SizeConst lengths (26 and 74). Copies of this struct share
        /// the same array objects, so writing into a copy's InboundNo changes the original's bytes
        /// too, until Initialize gives one of them new arrays.
        /// </summary>
        public void Initialize() {
            InboundNo = new byte[26];
            Reserved = new byte[74];
        }
    }
    /// <summary>
    /// A 56-byte record: seven ints at offsets 0 to 27, a 24-byte name block at 28 to 51, and
    /// ReferFile at 52.
    /// </summary>
    public struct PresetKey {
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int RecordNo;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int RecSize;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int PageNo;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int KeyNo;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int KeySwitchNo;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int Status;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int CSize;
        /// <summary>
        /// Its 24 bytes keep the following int aligned. If this length changes to one that is not a
        /// multiple of 4, padding appears before ReferFile.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public byte[] PSKName;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int ReferFile;
        /// <summary>
        /// Gives PSKName its 24-byte zero-filled buffer. Contents are copied into this existing
        /// array rather than replacing the reference, so the marshalled length stays 24.
        /// </summary>
        public void Initialize() {
            PSKName = new byte[24];
        }
    }
    /// <summary>
    /// A 20-byte record: a 10-byte block, two padding bytes, then two ints.
    /// </summary>
    public struct SM_EANData_Test {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] ItemCode;
        /// <summary>
        /// Starts at offset 12, not 10, because the ints are aligned to 4 bytes after the 10-byte
        /// ItemCode block.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int BarCodeType;
        [MarshalAsAttribute(UnmanagedType.I4)]
        public int BarRightData;
        /// <summary>
        /// Allocates ItemCode with the 10 bytes that SizeConst declares. Without this call the
        /// field stays null on a default-constructed value.
        /// </summary>
        public void Initialize() {
            ItemCode = new byte[10];
        }
    }
}
