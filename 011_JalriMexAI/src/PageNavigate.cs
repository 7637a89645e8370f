using System.Diagnostics;

namespace JalriMex.AI
{
	/// <summary>
	/// 数据分页的结果
	/// </summary>
	[DebuggerDisplay("Success = {Success}, Message = {Message.Count > 0 ? Message[0] : null}, TotalCount = {TotalCount}, Data = {Data}, Total={Total}")]
	public class PageNavigate
	{
		/// <summary>
		/// 是否调用成功
		/// </summary>
		public bool Success { get; set; }
		/// <summary>
		/// 返回的消息
		/// </summary>
		public System.Collections.IList Message;

		/// <summary>
		/// 合计
		/// </summary>
		public object Total;

		/// <summary>
		/// 记录总数量
		/// </summary>
		public int TotalCount;

		/// <summary>
		/// 共有页码数
		/// </summary>
		public int PageCount;


		/// <summary>
		/// 具体数据
		/// </summary>
		public object Data;
	}
}
