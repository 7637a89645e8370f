/*
 * Adds a DoWorkAsync extension overload that takes a single HasMask flag and passes it as both
 * loading and isShowMask to the named-argument DoWorkAsync overload.
 */
using JalriMex.ERP.Model;
using System;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    public static class AsyncExtensionEx
    {
        /// <summary>
        /// 异步执行（HasMask：是否显示遮罩）
        /// </summary>
        public static void DoWorkAsync(this Control control, Func<BaseResult, BaseResult> func, Action<BaseResult> act, bool HasMask)
        {
            control.DoWorkAsync(func, act, loading: HasMask, isShowMask: HasMask);
        }
    }
}
