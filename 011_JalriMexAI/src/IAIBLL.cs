/*
 * Declares the AI recognition operations. These cover registering and recognizing an image from a
 * file or byte buffer. They also cover adding and reinforcing learned results, and deleting,
 * counting, listing and syncing entries. The rest handle relearning and updating, plus backup,
 * backup listing and recovery. Many of them take a BackgroundWorker.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace JalriMex.AI
{
    /// <summary>
    /// AI识别业务接口
    /// </summary>
    public interface IAIBLL : IBaseBLL
    {
        BaseResult Register();

        /// <summary>
        /// FrmReinforce calls this with a file path, a null buffer, 0 and true, then reads the
        /// feature from an AIModel in Data.
        /// </summary>
        BaseResult Recognize(string fileName, byte[] buffer, long idenifyCount, bool save);

        BaseResult Add(AIResult model);

        /// <summary>
        /// FrmReinforce passes an AIResult holding only a sales name and a feature.
        /// </summary>
        BaseResult Reinforce(AIResult model);

        BaseResult Delete(List<string> list, BackgroundWorker bw);

        int GetCount(BackgroundWorker bw);

        BaseResult DeleteData(BackgroundWorker bw);

        BaseResult GetList(BackgroundWorker bw);

        BaseResult Async(BackgroundWorker bw, string ip);

        DirectoryInfo[] GetStudyFilesCount(out long count);

        int GetStudyCount();

        BaseResult Restudy(BackgroundWorker bw, int type);

        BaseResult Update(BackgroundWorker bw, int type);

        BaseResult Backup(BackgroundWorker bw, int auto = 0, int storage_type = 1, string mc = "");

        List<AIBackup> GetBackupList(int storage_type = 1);

        BaseResult DeleteBackup(BackgroundWorker bw, AIBackup model, int storage_type);

        BaseResult Recovery(BackgroundWorker bw, string filename, bool rec_cover);
    }
}
