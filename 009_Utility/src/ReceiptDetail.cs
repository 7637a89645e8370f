using System;
using System.Runtime.InteropServices;

namespace Utility
{
    /// <summary>
    /// Fields are marshalled in declaration order with no explicit StructLayout, so the default
    /// sequential layout applies; reordering, adding or removing a field shifts every later offset
    /// and breaks conversion to and from raw device records.
    /// </summary>
    public struct ReceiptDetail
    {
        [MarshalAs(UnmanagedType.I4)] public Int32 RecordNo;
        [MarshalAs(UnmanagedType.I4)] public Int32 RecordSize;
        [MarshalAs(UnmanagedType.I4)] public Int32 ItemStatus;
        [MarshalAs(UnmanagedType.I4)] public Int32 PluNo;
        [MarshalAs(UnmanagedType.I4)] public Int32 MG;
        /// <summary>
        /// Every numeric field is a 4-byte signed integer, so the device record is a run of fixed
        /// 4-byte slots apart from the byte arrays further down.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)] public Int32 QTY;
        [MarshalAs(UnmanagedType.I4)] public Int32 Weight;
        [MarshalAs(UnmanagedType.I4)] public Int32 Uprice;
        [MarshalAs(UnmanagedType.I4)] public Int32 UpriceAfDisc;
        [MarshalAs(UnmanagedType.I4)] public Int32 UPDiscAmt;
        [MarshalAs(UnmanagedType.I4)] public Int32 NPrice;
        [MarshalAs(UnmanagedType.I4)] public Int32 ActPrice;
        [MarshalAs(UnmanagedType.I4)] public Int32 PriceAfDiscTax;
        [MarshalAs(UnmanagedType.I4)] public Int32 PriceAfSTTLDisc;
        [MarshalAs(UnmanagedType.I4)] public Int32 PriceAfUPOV; 
        [MarshalAs(UnmanagedType.I4)] public Int32 TTLPriceDiscAmt;

        //4	int32	Total price discount amount
        //1	int32	Item Price After Total-level discount (Item Price after line-item discount
        //- rounding for cash)(Item Price x’Q’ - TTL Price Disc Amt - rounding for cash)
        [MarshalAs(UnmanagedType.I4)] public Int32 ItPriceAFTTLRD;
        [MarshalAs(UnmanagedType.I4)] public Int32 TaxRtNo;
        /// <summary>
        /// The Dummy and Reserve fields keep their slots so that later fields stay at the offsets
        /// the device expects; never remove them even when they are unused.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)] public Int32 Dummy1; 
        [MarshalAs(UnmanagedType.I4)] public Int32 TaxRt;
        [MarshalAs(UnmanagedType.I4)] public Int32 TaxVal;
        [MarshalAs(UnmanagedType.I4)] public Int32 TaxValAfSTTLDisc;
        [MarshalAs(UnmanagedType.I4)] public Int32 SPPriceNo; 
        [MarshalAs(UnmanagedType.I4)] public Int32 Dummy2;
        [MarshalAs(UnmanagedType.I4)] public Int32 ScaleNo;
        [MarshalAs(UnmanagedType.I4)] public Int32 Dummy3;
        [MarshalAs(UnmanagedType.I4)] public Int32 ValOfPoint1;
        [MarshalAs(UnmanagedType.I4)] public Int32 PriceOfPoint1;
        [MarshalAs(UnmanagedType.I4)] public Int32 ValOfPoint2;
        [MarshalAs(UnmanagedType.I4)] public Int32 PriceOfPoint2;
        [MarshalAs(UnmanagedType.I4)] public Int32 TareVal;
        [MarshalAs(UnmanagedType.I4)] public Int32 StPointDiscStat;
        [MarshalAs(UnmanagedType.I4)] public Int32 MarkdStat;
        [MarshalAs(UnmanagedType.I4)] public Int32 SaleDate;
        [MarshalAs(UnmanagedType.I4)] public Int32 SaleTime;

        //4	int32	Public: Free Weight
        //4	int32	Public: Bonus Amount
        //4	int32	Public: Bonus Free Quantity
        //4	int32	Public: Born Country Code
        [MarshalAs(UnmanagedType.I4)] public Int32 PublicFreeWT;
        [MarshalAs(UnmanagedType.I4)] public Int32 PublicBonus;
        [MarshalAs(UnmanagedType.I4)] public Int32 PublicFreeQTY;
        [MarshalAs(UnmanagedType.I4)] public Int32 BornCountry;

        //4	int32	Public: Fat Country Code
        //4	int32	Public: Slaughter House
        //4	int32	Public: Slaughter Country Code
        //4	int32	Public: Cut Hall Code
        [MarshalAs(UnmanagedType.I4)] public Int32 FatCountry;
        [MarshalAs(UnmanagedType.I4)] public Int32 SlaugHouse;
        [MarshalAs(UnmanagedType.I4)] public Int32 SlaugCountry;
        [MarshalAs(UnmanagedType.I4)] public Int32 CutHall;

        //4	int32	Public: Cut Country Code
        //4	int32	Public: Reference Date
        //4	byte	Reserve
        //20	char	Public: Reference Code
        [MarshalAs(UnmanagedType.I4)] public Int32 CutCountry;
        [MarshalAs(UnmanagedType.I4)] public Int32 ReferDate;
        /// <summary>
        /// This field holds the 4-byte slot that the comment above labels as a reserve byte; it
        /// keeps the layout aligned before the 20-byte reference code.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)] public Int32 OriginCountry;
        /// <summary>
        /// Exactly 20 bytes are copied with no terminator added, so text shorter than 20 bytes must
        /// be padded by the caller and longer text is cut off.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] ReferCode;

        //4	Int32	Public: Reference Type
        //4	Int32	Public: Reference Set
        //4	Int32	Payment Total Code
        //4	Int32	Reserve
        [MarshalAs(UnmanagedType.I4)] public Int32 ReferType;
        [MarshalAs(UnmanagedType.I4)] public Int32 ReferSet;
        [MarshalAs(UnmanagedType.I4)] public Int32 PayTTLNo;
        [MarshalAs(UnmanagedType.I4)] public Int32 Dummy4;

        //4	Int32	Payment method number 1
        //4	Int32	Item quantity for payment method 1
        //4	Int32	Amount from payment key #1
        //4	Int32	Foreign currency amount from cash key #1
        //4	Int32	Reserve
        [MarshalAs(UnmanagedType.I4)] public Int32 PayNo1;
        [MarshalAs(UnmanagedType.I4)] public Int32 PayQTY1;
        [MarshalAs(UnmanagedType.I4)] public Int32 PayAmt1;
        [MarshalAs(UnmanagedType.I4)] public Int32 PayAMtEuro1;
        [MarshalAs(UnmanagedType.I4)] public Int32 Reserve1;

        //4	Int32	Payment method number 2
        //4	Int32	Item quantity for payment method 2
        //4	Int32	Amount from payment key #2
        //4	Int32	Foreign currency amount from cash key #1
        //4	Int32	Reserve
        [MarshalAs(UnmanagedType.I4)] public Int32 PayNo2;
        [MarshalAs(UnmanagedType.I4)] public Int32 PayQTY2;
        [MarshalAs(UnmanagedType.I4)] public Int32 PayAmt2;
        [MarshalAs(UnmanagedType.I4)] public Int32 PayAMtEuro2;
        [MarshalAs(UnmanagedType.I4)] public Int32 Reserve2;

        //4	Int32	Payment method number 3
        //4	Int32	Item quantity for payment method 3
        //4	Int32	Amount from payment key #3
        //4	Int32	Foreign currency amount from cash key #1
        //4	Int32	Reserve

        [MarshalAs(UnmanagedType.I4)] public Int32 PayNo3;
        [MarshalAs(UnmanagedType.I4)] public Int32 PayQTY3;
        [MarshalAs(UnmanagedType.I4)] public Int32 PayAmt3;
        [MarshalAs(UnmanagedType.I4)] public Int32 PayAMtEuro3;
        [MarshalAs(UnmanagedType.I4)] public Int32 Reserve3;

        // 14	BYTE	Public: GTIN (EAN)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
        public byte[] Gtin;

        //4	Int32	Public: Kind
        [MarshalAs(UnmanagedType.I4)] public Int32 Kind;

        //4	Int32	Public: Category
        [MarshalAs(UnmanagedType.I4)] public Int32 Category;

        //4	Int32	Public: Breed
        [MarshalAs(UnmanagedType.I4)] public Int32 Breed;

        //30	BYTE	Public: Lot Number
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public byte[] LotNo;

        //10	BYTE	Public: Contact Reference
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] ContactRef;

        //4	Int32	Public: Best Before Date
        [MarshalAs(UnmanagedType.I4)] public Int32 EatDate;

        //4	Int32	Public: Tracing Weight
        [MarshalAs(UnmanagedType.I4)] public Int32 TraceWT;

        //4	Int32	Public: Tracing ID
        [MarshalAs(UnmanagedType.I4)] public Int32 TraceID;

        //4	int32	Price Before Discount of Staff Point (Different from Non-discounted Price (UP))
        [MarshalAs(UnmanagedType.I4)] public Int32 PriceBfDisc;

        //14	char	Item Code
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
        public byte[] ItemCode;

        //4	int32	Endpoint IP address
        [MarshalAs(UnmanagedType.I4)] public Int32 IPAddrTail;

        //50	char	Item name
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public byte[] ItemName;

        //4	Int32	Sell-by Date
        [MarshalAs(UnmanagedType.I4)] public Int32 SellDate;

        //14	char	PLU EAN
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
        public byte[] PluEan;

        //4	Int32	Scale ID
        [MarshalAs(UnmanagedType.I4)] public Int32 ScalePtNo;

        //4	Int32	Dummy
        [MarshalAs(UnmanagedType.I4)] public Int32 Dummy5;

        // “N” 回の「RC Changing Line Item 電文(以下 Line Item)」伝送
        //--------------
        //4	Int32	Clerk no.
        [MarshalAs(UnmanagedType.I4)] public Int32 ClerkNo;

        /// <summary>
        /// The default value of this struct leaves every ByValArray field null, so call this before
        /// marshalling a new instance to native memory. Each array length must match its SizeConst
        /// (20, 14, 30, 10, 14, 50, 14).
        /// </summary>
        public void Initialize()
        {
            ReferCode = new byte[20];
            Gtin = new byte[14];
            LotNo = new byte[30];
            ContactRef = new byte[10];
            ItemCode = new byte[14];
            // ItemName is the largest buffer at 50 bytes; a name longer than this cannot be
            // carried whole in the record.
            ItemName = new byte[50];
            PluEan = new byte[14];
        }
    }
}
