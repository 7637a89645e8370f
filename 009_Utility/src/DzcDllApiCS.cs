using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Utility
{
	/// <summary>
	/// DZCAPI 包含了大部分DLL 可以調用的接口，主要用于查看DLL 導出函數及變量的定義
	/// 及返回值的解釋
	/// 所有返回int 的函數，小于0 的均爲出錯代碼 1 爲操作成功
	/// </summary>
	public class DZCAPI
	{
		/// <summary>
		/// 一鍵下傳PLU 所有的PLU數據均從定義文件（如Table.ini）中讀取
		/// 該函數比較特殊，如果出錯不會返回出錯代碼
		/// </summary>
		/// <returns>操作成功返回值 :TXPLU successfully uploaded !</returns>
		[DllImport("Ref\\DhScalePluNet.dll")]
		public static extern int dhSendPluDefault();
		
		/*******************DB3API.DLL 中的函數**************************************************/

		/// <summary>
		/// 將plubc.dat,pluf.dat文件的PLU數據下傳到秤中
		/// DownloadDefineFileName 下傳定義文件，Table表中 “LABEL” 一行指定的文件
		/// 文件中注釋一行，其他每一行都是 源文件 空格 目的文件
		/// ResultDefineFileName 下傳表的結果Table 中 “ERROR” 一行指定的文件
		/// 用戶可以查看該文件確定出錯代碼
		/// 最後在DownloadDefineFileName 指定的目錄中的DWNLOAD 文件名最后一行中
		/// 反映操作的成功與否
		/// </summary>
		/// <param name="DownloadDefineFileName"></param>
		/// <param name="ResultDefineFileName"></param>
		[DllImport("Ref\\DB3API.dll")]
		public static extern void DB3DownloadPLUSimple(string DownloadDefineFileName,string ResultDefineFileName);
		
		/*
		 * 直接返回DataSend.Exe 的執行結果，和DB3DownloadSimple 一樣
		 * 首先要設置系統變量EXCHPATH 的DATASEND.Exe 的所在目錄
		 * 否則函數返回 當前所在目錄沒有Dcscale.Exe 文件 即找不到
		 * Dcscale.Exe 文件就不能按要求下傳數據到秤
		 */
		
		/// <summary>
		/// 结果定义文件中ERROR 指定的文件所指定的目录，即Table.ini
		/// 表达定义 路径 + "Error.htm" 路径 + “ErrorDescribe.ini”
		/// 可以从表里找到错误源
		/// </summary>
		[DllImport("Ref\\Dibalscop.dll")]
		public static extern string DataSend();
		
		/// <summary>
		/// 將    PLUDATA.TMP 文件中的數據下傳到秤中 傳值爲-1 代表成功
		/// 否則代表出錯代碼
		/// </summary>
		[DllImport("Ref\\TransferEth.dll", CharSet = CharSet.Ansi)]
		public static extern int Transfer_Ethernet(StringBuilder str, int nkey);//下载到秤函数
		
		/************** SMSCaleAPI.Dll 中的函數********************************/
		[DllImport("Ref\\SMScaleAPI.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
		public static extern int ConnectScale(string IPAddr, int Port);
		// 建立連線：傳入IP及Port
		// 傳出Sock以提供後續連線用，若為-1則不成功

		[DllImport("Ref\\SMScaleAPI.dll", EntryPoint = "SendLPlu", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
		public static extern int SendLabelPLU(int sock, ref PluFIle PLUData);
		// 標籤秤PLU下傳：傳入Sock及PLUData
		// 傳回值為0則OK，否則為錯誤碼

		[DllImport("Ref\\SMScaleAPI.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
		public static extern int SendRPlu(int sock, ref PluFIle PLUData);
		// 單機秤PLU下傳：傳入Sock及PLUData
		// 傳回值為0則OK，否則為錯誤碼

		[DllImport("Ref\\SMScaleAPI.dll", EntryPoint = "CloseConnect", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
		public static extern int Disconnect(int sock);
		// 斷線
		// 傳入Sock，傳回值為0則ok

		/*******************PBusdrv.dll 中的函數**************************/
		[DllImport("Ref\\PBUSDRV.dll")]
		public static extern int PBusConnectEx(string RefLFZKFileName,string RefCFGFileName,string IPAddr);
		/* 
		 * PBus 直接按照IP地址運行秤網絡連接函數
		 * RefCFGFileName 是Pbus.cfg 的文件名，注意 需要含所在目錄名
		 * IPAddr 爲要求連接的IP地址
		 * LFZKFileName 爲條碼編碼含義及與PLUData 記錄的對應關係
		 * CFGFileName 爲對網絡參數定義文件
		 */

		[DllImport("Ref\\PBUSDRV.dll")]
		public static extern int PBusDisConnectEx(string IPAddr);
		/* 
			斷開已連接在指定IP 上的設備
		*/

		[DllImport("Ref\\PBUSDRV.dll", CharSet = CharSet.Ansi)]
		public static extern int  PBusTransferPLUCluster(LabelPLU[] PPLUCluster);
		/*
			功能 將多條PLU 記錄下傳到已連接的IP 設備上
			用法：
			①先按照你的需求獲取到要傳輸的PLU 信息並且寫入前定義好的 LabelPLU 結構體數組中；
			②同過 PBusTransferPLUCluster 傳輸該數組到已經連接的設備上
		*/

#region 上海天平秤有关操作
/*
1、驱动程序要以正式的文件名命名为：AclasSDK.dll 或AclasSDK64.dll。
2、继续增加不局限于DLL的导出函数。
3、只要重新发布AclasSDK.dll 或AclasSDK64.dll 就可以使用，不需要额外的动作。
*/

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TASSDKDeviceInfo
{
	/// <summary>
	/// Sequential layout with Pack = 1 puts every field at the next byte with no padding, so field
	/// order and widths must stay exactly as listed or every later field is read from the wrong
	/// offset.
	/// </summary>
	public uint ProtocolType;//协议类型

	public uint Addr;//设备地址
	public uint Port;//端口
	/// <summary>
	/// ByValArray with SizeConst 16 embeds a fixed 16-byte block in the struct instead of a
	/// pointer; the array must hold exactly 16 bytes when the struct is passed in.
	/// </summary>
	[MarshalAsAttribute(UnmanagedType.ByValArray,SizeConst = 16)]
	public byte[] Name; //设备名称 char Name[16] 这样的内存结构
	public uint ID;
	public uint Version;
	public byte Country;//国家
	public byte DepartmentID;
	public byte KeyType;
	/// <summary>
	/// C# ulong and long are always 8 bytes, so these two fields take 16 bytes between KeyType and
	/// LabelPage.
	/// </summary>
	public ulong PrinterDot;//单位长度上面打印的点数
	public long PrnStartDate;//打印机启用日期
	public uint LabelPage;//标签页
	public uint PrinterNo;//打印机数量
	public ushort PLUStorage;//PLU存储空间
	public ushort HotKeyCount;//快捷键数量
	public ushort NutritionStorage;//营养成分存储空间
	public ushort DiscountStorage;//折扣存储空间
	public ushort Note1Storage;//备注1存储空间
	public ushort Note2Storage;//备注2存储空间
	public ushort Note3Storage;//备注3存储空间
	public ushort Note4Storage;//备注4存储空间
	/// <summary>
	/// The fixed arrays at the end (12 + 4 + 4 + 155 bytes) count toward the total struct size, so
	/// changing any SizeConst shifts or truncates the data the native side writes.
	/// </summary>
	[MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 12)]
	public byte[] FirmwareVersion;//固件版本 TAS_UInt8 FirmwareVersion[12] 这样的内存结构
	public byte DefaultProtocol;//默认协议
	public byte LFCodeLen;//LF条码长度
	[MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 4)]
	public byte[] DeviceId;//设备ID
	[MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 4)]
	public byte[] StockId;//批次ID
	[MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 155)]
	public byte[] Adjunct;//附加
}

/// <summary>
/// StdCall must match how the native library calls the progress callback, or the stack is
/// unbalanced after each call.
/// </summary>
[UnmanagedFunctionPointer(CallingConvention.StdCall)]
public delegate void TASSDKOnProgressEvent(uint nErrorCode, uint Index, uint Total, IntPtr lpUserData);//回调函数

/// <summary>
/// With no UnmanagedFunctionPointer attribute, this delegate uses the platform default calling
/// convention when it is passed to native code.
/// </summary>
public delegate void UploadSaleCallback(ScaleAccount[] scaleAccount, int iPack,int ACount);

public delegate void Testcallback(int iPack);

/// <summary>
/// The bare file name is resolved by the normal DLL search order, unlike the other imports here,
/// which load from the Ref folder.
/// </summary>
const string LibraryName = "AclasSDK.dll";

/// <summary>
/// With no EntryPoint given, the C# method name is used as the exported name, so renaming this
/// method breaks the binding.
/// </summary>
[DllImport(LibraryName)]
//如果不指定名字，默认使用C#中函数的名字。
public static extern bool AclasSDK_Initialize(IntPtr Adjuct = default(IntPtr));//驱动初始化

[DllImport(LibraryName)]
public static extern void AclasSDK_Finalize();//驱动退出

/// <summary>
/// DeviceInfo is passed by ref so the native call can fill the packed struct in place.
/// </summary>
[DllImport(LibraryName, CharSet = CharSet.Ansi)]
public static extern bool AclasSDK_GetDevicesInfo(uint Addr, uint Port, uint ProtocolType, ref TASSDKDeviceInfo DeviceInfo);
/*获取设备名称, 打印机数量等信息*/
[DllImport(LibraryName)]
public static extern IntPtr AclasSDK_ExecTaskA(uint Addr, uint Port, uint ProtocolType, uint ProcType, uint DataType, string FileName, TASSDKOnProgressEvent OnProgress, IntPtr lpUserData);//某任务
/// <summary>
/// Blocks until the task behind the handle from AclasSDK_ExecTaskA has finished.
/// </summary>
[DllImport(LibraryName)]
public static extern void AclasSDK_WaitForTask(IntPtr TaskHandle);//某任务的句柄

[DllImport("Ref\\JHScale.dll")]
public static extern int JHScale_TxDevice_Sim();

/// <summary>
/// Byte arrays go to native code without any terminator added, so callers must include the trailing
/// zero byte themselves.
/// </summary>
[DllImport("Ref\\JHScale.dll")]
public static extern int JHScale_TxDevice(byte[] pIP, byte[] pFileName);
// pIP 秤的IP地址 pFileName 要下传的数据文件名

	// 上传有关操作
[DllImport("Ref\\HhScaleAPI\\TransferScale.dll",EntryPoint="SendDataToScale",CharSet=CharSet.Ansi)] 
public static extern int SendDataToScale(string ScaleNoList,int DataType,string DataFileName,int DataFormat); 
// ScaleNoList 秤号列表 如果要单个秤可以填写"0001::" 多秤时填写如 "0001:00000C:0002:6C6E11"
// DataType 数据类型 25 为PLU 文件 30 统计文件
// DataFileName 数据类型 25 PLU 文件名含数据类型的一行 30 时值为空
// DataFormat 数据格式留长度一致
#endregion
#region 热通驱动

/*
驱动文件用"热通电子秤驱动" 目录下的“win32-x86-release”目录文件
复制到工程的Debug 目录和Release 目录下
*/

[DllImport("Ref\\rtscaledrv.dll",EntryPoint="rtscaleConnectEx")] 
public static extern int rtscaleConnectEx(string RefLFZKFileName, string RefCFGFileName,string IPAddr); 
/*
* 說明：係統初始化操作（說明不屬於函數原型的一部分）
* 參數：
* const char* RefLFZKFileName不固定長度的ASCII碼字符（說明：建議在35個字節以內，包括最後的終止符）工作碼庫ini文件名（工作碼庫的編碼規則可參考：《LFWorkUserGuide》）
* const char* RefCFGFileName不固定長度的ASCII碼字符（說明：建議在35個字節以內，包括最後的終止符）電子秤系統參數ini文件名
* const char* IPAddr網絡秤IP地址
* 返回值：
* int函數執行狀態值（說明：函數執行狀態值int <0表示統初始化不成功，int >0表示系統初始化成功）
*/ 

/*
* 說明：係統連接關閉操作函數
* 參數：
* const char* IPAddr網絡秤IP地址
* 返回值：
* int函數執行狀態值（說明：函數執行狀態值int <0表示與該秤連接關閉不成功，int >0表示與該秤連接關閉成功）
*/ 
[DllImport("Ref\\rtscaledrv.dll",EntryPoint="rtscaleDisConnectEx")] 
public static extern int rtscaleDisConnectEx(string IPAddr); 
/*
* 說明：係統初始化操作, 串口秤（說明：打開與秤通訊主機通訊串口連接）
* 參數：
* const char* RefLFZKFileName不固定長度的ASCII碼字符（說明：建議在35個字節以內，包括最後的終止符）工作碼庫ini文件名（工作碼庫的編碼規則可參考：《LFWorkUserGuide》）
* const char* RefCFGFileName不固定長度的ASCII碼字符（說明：建議在35個字節以內，包括最後的終止符）電子秤系統參數ini文件名
* int SerialNO串口秤序號
* const char* CommName不固定長度的ASCII碼字符（說明：建議在35個字節以內，包括最後的終止符）串口名
* int BaudRate波特率
* 返回值：
* int函數執行狀態值（說明：函數執行狀態值int <0表示統初始化不成功，int >0表示系統初始化成功）
*/ 
[DllImport("Ref\\rtscaledrv.dll",EntryPoint="rtscaleConnect")] 
public static extern int rtscaleConnect(string RefLFZKFileName,string RefCFGFileName,int SerialNO,string CommName,int BaudRate);
/*
* 說明：係統連接關閉操作函數
* 參數：
* int SerialNO串口秤序號
* 返回值：
* int函數執行狀態值（說明：函數執行狀態值int <0表示與該秤連接關閉不成功，int >0表示與該秤連接關閉成功）
*/ 
[DllImport("Ref\\rtscaledrv.dll",EntryPoint="rtscaleDisConnect")] 
public static extern int rtscaleDisConnect(int SerialNO);
/*
* 說明：下傳PLU數據 
* 參數：
* PLU* plu下傳PLU數據存儲地址
* 返回值：
* int函數執行狀態值
*/ 
[DllImport("Ref\\rtscaledrv.dll",EntryPoint="rtscaleTransferPLUCluster")] 
public static extern int rtscaleTransferPLUCluster(PLU[] plu); 
/*
* 說明：清除電子秤PLU數據
* 返回值：
* int函數執行狀態值
*/ 
[DllImport("Ref\\rtscaledrv.dll",EntryPoint="rtscaleClearPLUData")] 
public static extern int rtscaleClearPLUData(); 
/*
* 說明：下傳留言信息函數 
* 參數：
* int id留言索引號，取值範圍1～25
* const char* PMessage下傳留言原始信息數據地址
* int DataLen數據長度
* 返回值：
* int函數執行狀態值
*/ 
[DllImport("Ref\\rtscaledrv.dll",EntryPoint="rtscaleTransferMessage")] 
public static extern int rtscaleTransferMessage(int id,string PMessage,int DataLen); 
/*
* 說明：獲取電子秤當前重量值 
* 參數：
* double &dW保存電子秤當前重量值（說明：在LNT重量值解析結果爲PLU重量（g）的前提條件下，函數給出電子秤當前PLU重量值（g））
* 返回值：
* int函數執行狀態值
*/
[DllImport("Ref\\rtscaledrv.dll",EntryPoint="rtscaleGetPluWeight")] 
public static extern int rtscaleGetPluWeight(ref double dWeight); 
/*
* 說明：下傳熱鍵數據
* 參數：
* int *HotkeyTable數據存儲地址
* int TableIndex熱鍵表的索引號，取值範圍0～31
* 返回值：
* int函數執行狀態值
*/
[DllImport("Ref\\rtscaledrv.dll",EntryPoint="rtscaleTransferHotkey")] 
public static extern int rtscaleTransferHotkey(int[] HotkeyTable,int TableIndex); 
/*
* 說明：將下傳的PLU數據記錄放入字符串ptr中，建議給ptr分配空間大小至少爲1024字節
* 參數：
* PLU* LPPLU下傳PLU數據存儲地址
* char* ptr輸出PLU數據記錄地址
* 返回值：
* int函數執行狀態值
*/ 
[DllImport("Ref\\rtscaledrv.dll",EntryPoint="rtscalePLUToStr")] 
public static extern int rtscalePLUToStr(PLU[] LPPLU,StringBuilder ptr);
/*
* 說明：上傳電子秤交易統計數據
* 參數：
* bool AIsClear是否清除統計交易數據
* UploadSaleCallback uploadSaleCallback上傳回調函數，用來保存交易數據記錄
* 返回值：
* int函數執行狀態值
*/
[DllImport("Ref\\rtscaledrv.dll",EntryPoint="rtscaleUploadSaleData")] 
public static extern int rtscaleUploadSaleData(bool AIsClear, UploadSaleCallback uploadSaleCallback); 

/// <summary>
/// The callback delegate must stay referenced for as long as the native side may still call it.
/// </summary>
[DllImport("Ref\\rtscaledrv.dll",EntryPoint="testdll")] 
public static extern int testdll(bool AIsClear, Testcallback testcallback); 
  
#endregion

		/// <summary>
		/// 执行 MTScaleAPI 任务（同 tld.ExecuteTask）
		/// </summary>
		public static string ExecuteTask(string strTaskID, string filepath)
		{
			return tld.ExecuteTask(strTaskID, filepath);
		}
	}
}
