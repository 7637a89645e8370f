/*
 * Mails the previous day's log files at most once a day, and only when the ini key edi/err2 holds
 * that day's midnight stamp. SendLogs copies matching mqtt, edi and api .txt logs into a temporary
 * folder and zips them into logs.zip. It then passes the zip to Mail, which tries each sender
 * account from GetEmailList in turn until one send succeeds. After a successful send the zip is
 * deleted, and edi/sendemail records the day so that no second send happens for it.
 */
using JalriMex.EDI.Model;
using JalriMex.EDI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;
using System.Text;

namespace JalriMex.EDI.BLL
{
    public class EmailBLL : BaseBLL
    {
        public BaseResult SendLogs()
        {
            var result = new BaseResult() { Success = true };

            try
            {
                // If today is day D, date is "D-1 00:00:00" as text, and both ini checks compare
                // against this exact string.
                var newtime = DateTime.Now.AddDays(-1);
                var date = newtime.ToString("yyyy-MM-dd 00:00:00");
                if (BaseUtil.ini.GetValue("edi", "sendemail") == date)
                {
                    return result;
                }

                var err2 = BaseUtil.ini.GetValue("edi", "err2");
                if (string.IsNullOrEmpty(err2))
                {
                    return result;
                }

                // Continues only when err2 equals that stamp; any other value ends here with
                // Success true.
                if (!string.IsNullOrEmpty(err2) && err2 != date)
                {
                    return result;
                }

                // This empty string is passed to Mail as the message body.
                var to = "";

                var logDir = DirUtil.LogsDir;
                if (!System.IO.Directory.Exists(DirUtil.LogsDir))
                {
                    result.Success = false;
                    result.Message.Clear();
                    result.Message.Add("未找到日志文件夹");
                    return result;
                }

                var zipfilename = DirUtil.BaseDir + "logs.zip";

                // The window runs from yesterday 00:00:00 (dt1) to today's midnight minus one
                // second (dt2), which is 23:59:59 yesterday, with both ends inclusive on
                // LastWriteTime.
                var dt1 = Convert.ToDateTime(date);

                newtime = DateTime.Now;
                newtime = Convert.ToDateTime(newtime.ToString("yyyy-MM-dd 00:00:00"));

                var dt2 = newtime.AddSeconds(-1);

                var subject = string.Format("[NET交换{0}]用户{1}终端[{2}]日期{3}-{4}", VerUtil.WinVersion, username, id_lszd, dt1, dt2);
                var logsTempDir = DirUtil.LogsTempDir;

                //复制
                var logsFile = System.IO.Directory.GetFiles(logDir);
                if (logsFile != null && logsFile.Length > 0)
                {
                    foreach (var f in logsFile)
                    {
                        var ff = new System.IO.FileInfo(f);
                        // Only .txt files named mqtt*, edi* or api* and last written inside the
                        // window are copied; a copy overwrites a same-named file already in the
                        // temp folder.
                        if (ff.LastWriteTime >= dt1 && ff.LastWriteTime <= dt2)
                        {
                            if (ff.Name.StartsWith("mqtt") || ff.Name.StartsWith("edi") || ff.Name.StartsWith("api"))
                            {
                                if (ff.Extension == ".txt")
                                {
                                    System.IO.File.Copy(f, logsTempDir + ff.Name, true);
                                }
                            }
                        }
                    }
                }

                var logsFile2 = System.IO.Directory.GetFiles(logsTempDir);
                // No matching file means no mail; the temp folder is removed so no leftovers are
                // counted next time.
                if (logsFile2 == null || logsFile2.Length == 0)
                {
                    result.Success = false;
                    result.Message.Clear();
                    result.Message.Add("未找到昨天的日志文件");

                    if (System.IO.Directory.Exists(logsTempDir))
                    {
                        System.IO.Directory.Delete(logsTempDir, true);
                    }
                    return result;
                }

                //压缩
                if (!ZipHelper.ExeComp(logsTempDir, zipfilename))
                {
                    result.Success = false;
                    result.Message.Clear();
                    result.Message.Add("压缩日志文件失败");
                    return result;
                }

                if (System.IO.Directory.Exists(logsTempDir))
                {
                    System.IO.Directory.Delete(logsTempDir, true);
                }

                Log.Info("开始发送日志=>" + subject);
                // sendemail is written only after a success, so a failed send is tried again on
                // the next call the same day.
                result = Mail(subject, to, zipfilename);
                if (result.Success)
                {
                    BaseUtil.ini.SetValue("edi", "sendemail", date);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                result.Success = true;
                result.Message.Clear();
                result.Message.Add("邮件发送失败，错误：" + ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Parses _mqttsendmailaddr as comma-separated "name|password" pairs. Entries without "|"
        /// are dropped, and text after a second "|" is ignored. An empty setting falls back to a
        /// built-in list, and one fixed account is always appended last, so the list is never
        /// empty.
        /// </summary>
        private List<EmailModel> GetEmailList()
        {
            var list = new List<EmailModel>();
            try
            {
                var addrs = _mqttsendmailaddr;
                if (string.IsNullOrEmpty(addrs))
                {
                    addrs = "sender1@mail.example|<PASSWORD>,sender2@mail.example|<PASSWORD>";
                }

                if (!string.IsNullOrEmpty(addrs))
                {
                    var lis = addrs.Split(',');
                    if (lis.Length > 0)
                    {
                        for (var i = 0; i < lis.Length; i++)
                        {
                            var ls = lis[i].Split('|');
                            if (ls.Length > 1)
                            {
                                list.Add(new EmailModel() { Name = ls[0], Pwd = ls[1] });
                            }
                        }
                    }
                }
            }
            catch { }

            list.Add(new EmailModel() { Name = "logs@mail.example", Pwd = "<PASSWORD>" });

            return list;
        }

        /// <summary>
        /// Tries the accounts in list order and returns the first success; if all fail, the last
        /// account's failure is returned.
        /// </summary>
        private BaseResult Mail(string subject, string body, string fileName)
        {
            var result = new BaseResult();

            try
            {
                foreach (var t in GetEmailList())
                {
                    result = Mail(t.Name, t.Pwd, subject, body, fileName);
                    if (result.Success)
                    {
                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// Sends one message from the given account to a fixed recipient over SSL, using that
        /// account's credentials, with the file attached. A missing attachment or any exception
        /// gives Success false, and the caller then moves on to the next account.
        /// </summary>
        private BaseResult Mail(string username, string pwd, string subject, string body, string fileName)
        {
            var result = new BaseResult();

            try
            {
                var to = "logs@mail.example";
                var smtpClient = new SmtpClient("smtp.126.com");
                var from = new MailAddress(username, username, Encoding.UTF8);
                var toEmail = new MailAddress(to, to, Encoding.UTF8);
                var msg = new MailMessage(from, toEmail);

                if (!System.IO.File.Exists(fileName))
                {
                    result.Success = false;
                    result.Message.Clear();
                    result.Message.Add("邮件发送失败，未找到附件");
                    Log.Info(result.Message.FirstOrDefault());
                    return result;
                }

                var attachment = new Attachment(fileName);
                ContentDisposition disposition = attachment.ContentDisposition;
                disposition.CreationDate = System.IO.File.GetCreationTime(fileName);
                disposition.ModificationDate = System.IO.File.GetLastWriteTime(fileName);
                disposition.ReadDate = System.IO.File.GetLastAccessTime(fileName);
                msg.Attachments.Add(attachment);

                msg.Subject = subject;
                msg.SubjectEncoding = Encoding.UTF8;
                msg.Body = body;
                msg.BodyEncoding = Encoding.UTF8;
                smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                msg.BodyEncoding = Encoding.UTF8;
                msg.IsBodyHtml = false;
                smtpClient.EnableSsl = true;
                // Credentials is assigned after UseDefaultCredentials, so the given account's name
                // and password are what the server receives.
                smtpClient.UseDefaultCredentials = true;
                var nc = new NetworkCredential(username, pwd);
                smtpClient.Credentials = nc;
                try
                {
                    smtpClient.Send(msg);
                }
                finally
                {
                    // Attachments hold the file open. They are disposed first, also when the send
                    // fails, so the delete below or the next account can have the file.
                    foreach (Attachment attach in msg.Attachments)
                    {
                        attach.Dispose();
                    }

                    msg.Dispose();
                    smtpClient.Dispose();
                }

                // The zip is removed only after a send completes; a failed send throws before this
                // point and keeps the file for the next account.
                if (System.IO.File.Exists(fileName))
                {
                    System.IO.File.Delete(fileName);
                }

                result.Success = true;
                result.Message.Clear();
                result.Message.Add("邮件发送成功");
                Log.Info(result.Message.FirstOrDefault());
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                result.Success = false;
                result.Message.Clear();
                result.Message.Add("邮件发送失败，错误：" + ex.Message);
            }

            return result;
        }
    }
}
