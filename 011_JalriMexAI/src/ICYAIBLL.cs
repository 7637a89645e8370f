/*
 * Declares the recognition engine's operations: recognizing, confirming and adding results,
 * deleting SKUs, syncing, backup and recovery, reset, records, counts, reloading, registration and
 * license activation.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace JalriMex.AI
{
    /// <summary>
    /// 识别引擎（JALDETEC）业务接口
    /// </summary>
    public interface ICYAIBLL : IBaseBLL
    {
        BaseResult Recognize(string fileName, long idenifyCount = 0);

        BaseResult Confirm(AIResult model);

        BaseResult Add(AIResult model);

        BaseResult DeleteSku(List<string> list, BackgroundWorker bw);

        void DeleteAI();

        BaseResult Async(string ip, BackgroundWorker bw, bool delete = false);

        BaseResult Backup(BackgroundWorker bw, int auto = 0, int storage_type = 1, string mc = "");

        List<AIBackup> GetBackupList(int storage_type = 1);

        BaseResult Recovery(BackgroundWorker bw, string filename, bool rec_cover);

        BaseResult Reset();

        BaseResult GetRecord();

        BaseResult GetCount();

        void ReLoad();

        /// <summary>
        /// FrmRegister calls this with an empty sn first and falls back to ActiveLicense when the
        /// result is not a success.
        /// </summary>
        BaseResult Registration(string sn = "");

        BaseResult ActiveLicense(string license);
    }
}
