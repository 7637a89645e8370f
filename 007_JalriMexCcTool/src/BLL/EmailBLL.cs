/*
 * Collects one day's .txt log files, zips them and mails the archive as an attachment to a fixed
 * log address. The public SendLogs turns a date string into a whole-day range and passes it to the
 * private SendLogs. That method copies the matching files into a temporary folder, compresses them
 * into logs.zip and calls Mail. Mail tries the sender accounts from GetEmailList in order, and the
 * five-argument Mail sends through one account and deletes the zip once the send succeeds. Each
 * step reports its outcome through a BaseResult's Success and Message rather than by throwing.
 */
using JalriMex.CcTool.IBLL;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Linq;
using JalriMex.CcTool.Utility;

namespace JalriMex.CcTool.BLL
{
    public class EmailBLL : BaseBLL, IEmailBLL
    {
        /// <summary>
        /// Loaded once per process from the service cache directory; its version, user code and
        /// device number go into the mail subject.
        /// </summary>
        static IniUtil svcini = new IniUtil(DirUtil.SvcCacheDir + "Setting.ini");

        public Model.BaseResult SendLogs(string dt_b)
        {
            Model.BaseResult result = new Model.BaseResult() { Success = true };
            try
            {
                // Parsing follows the current culture, so an unparseable string throws here and
                // falls into the catch as a failure result.
                var d_b = Convert.ToDateTime(dt_b);
                var date_b = Convert.ToDateTime(d_b.ToString("yyyy-MM-dd 00:00:00"));
                // The range spans a whole day: an input of 14:20 on some day gives 00:00:00
                // through 23:59:59 of that same day, both ends inclusive.
                var date_e = Convert.ToDateTime(date_b.ToString("yyyy-MM-dd 00:00:00")).AddDays(1).AddSeconds(-1);
                result = SendLogs(date_b, date_e, "(手动发送)");
                return result;
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add("邮件发送失败，错误：" + ex.Message);
                return result;
            }
        }

        private Model.BaseResult SendLogs(DateTime date_b, DateTime date_e, string pre = null)
        {
            Model.BaseResult result = new Model.BaseResult() { Success = true };
            try
            {
                string path = "";
                var dir = DirUtil.LogsDir;
                if (!Directory.Exists(dir))
                {
                    result.Success = false;
                    result.Message.Clear();
                    result.Message.Add("未找到日志文件夹");
                    Log.Info(result.Message.FirstOrDefault() ?? "");
                    return result;
                }

                // Plain concatenation, so the log directory path must already end with a
                // separator.
                var toDir = dir + "logs.zip";
                var tempDir = dir + "logstemp\\";
                var version = svcini.GetValue("Update", "Version");
                var usercode = svcini.GetValue("Remember", "USERCODE");
                var number = svcini.GetValue("Remember", "DEVICESN");
                // Both range ends are formatted with the default DateTime format, and pre is empty
                // when null.
                var subject = $"{pre}[电子价签服务版本{version}]用户{usercode}终端[{number}]日期{date_b}-{date_e}";
                Log.Info("发送邮件=>" + subject);
                // GetFiles lists only top-level files, so the logstemp subfolder and its contents
                // are never picked up as sources.
                var fileNames = Directory.GetFiles(dir);
                if (fileNames != null && fileNames.Length > 0)
                {
                    if (!Directory.Exists(tempDir))
                    {
                        Directory.CreateDirectory(tempDir);
                    }

                    foreach (var fileName in fileNames)
                    {
                        var fileInfo = new FileInfo(fileName);
                        // A file qualifies only when its last write time falls inside the day and
                        // its extension is exactly ".txt", compared case-sensitively.
                        if (fileInfo.LastWriteTime >= date_b && fileInfo.LastWriteTime <= date_e && fileInfo.Extension == ".txt")
                        {
                            // Copying with overwrite keeps the originals in place and lets the zip
                            // cover just the selected files.
                            File.Copy(fileName, tempDir + fileInfo.Name, true);
                        }
                    }
                }

                // The folder is checked again after copying, because an empty result here means no
                // file matched the date and extension filter.
                var tempFileNames = Directory.GetFiles(tempDir);
                if (tempFileNames == null || tempFileNames.Length == 0)
                {
                    result.Success = false;
                    result.Message.Clear();
                    result.Message.Add("未找到日志文件");
                    if (Directory.Exists(tempDir))
                    {
                        Directory.Delete(tempDir, true);
                    }

                    return result;
                }

                // The zip is written beside the logs rather than inside tempDir, so the archive is
                // not compressed into itself.
                if (!ZipUtil.ExeComp(tempDir, toDir))
                {
                    result.Success = false;
                    result.Message.Clear();
                    result.Message.Add("压缩日志文件失败");
                    return result;
                }

                // The temporary copies are removed only once the zip exists; logs.zip itself stays
                // until a send succeeds.
                if (Directory.Exists(tempDir))
                {
                    Directory.Delete(tempDir, true);
                }

                Log.Info("发送成功");
                result = Mail(subject, path, toDir);
                return result;
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add("邮件发送失败，错误：" + ex.Message);
                return result;
            }
        }

        private List<Model.EmailModel> GetEmailList()
        {
            List<Model.EmailModel> result = new List<Model.EmailModel>();
            try
            {
                var emails = "sender1@mail.example|<SMTP_PASSWORD_1>,sender2@mail.example|<SMTP_PASSWORD_2>";
                if (!string.IsNullOrEmpty(emails))
                {
                    // Entries are comma-separated "name|password" pairs, and an entry without a
                    // '|' is skipped.
                    var es = emails.Split(',');
                    if (es.Length > 0)
                    {
                        for (int i = 0; i < es.Length; i++)
                        {
                            var s = es[i].Split('|');
                            if (s.Length > 1)
                            {
                                result.Add(new Model.EmailModel { Name = s[0], Pwd = s[1] });
                            }
                        }
                    }
                }
            }
            catch { }

            // Added after the parsed entries, so this account is tried last and the list always
            // has at least one entry.
            result.Add(new Model.EmailModel { Name = "logs@mail.example", Pwd = "<SMTP_PASSWORD>" });
            return result;
        }

        private Model.BaseResult Mail(string subject, string body, string fileName)
        {
            Model.BaseResult result = new Model.BaseResult();
            try
            {
                // The accounts are tried in list order and the first success returns at once. If
                // every account fails, the last failure's result is returned.
                foreach (var item in GetEmailList())
                {
                    result = Mail(item.Name, item.Pwd, subject, body, fileName);
                    if (result.Success)
                    {
                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Info(ex);
            }
            return result;
        }

        private Model.BaseResult Mail(string username, string pwd, string subject, string body, string fileName)
        {
            Model.BaseResult result = new Model.BaseResult();
            try
            {
                var mailTo = "logs@mail.example";
                SmtpClient sc = new SmtpClient("smtp.126.com");
                MailAddress sendMailAddress = new MailAddress(username, username, Encoding.UTF8);
                MailAddress receiveMailAddress = new MailAddress(mailTo, mailTo, Encoding.UTF8);
                MailMessage mailMessage = new MailMessage(sendMailAddress, receiveMailAddress);
                // A missing attachment fails without sending, which keeps an empty message from
                // reaching the log address.
                if (!File.Exists(fileName))
                {
                    result.Success = false;
                    result.Message.Clear();
                    result.Message.Add("邮件发送失败，未找到附件");
                    Log.Info(result.Message.FirstOrDefault());
                    return result;
                }

                var attachment = new Attachment(fileName);
                var ds = attachment.ContentDisposition;
                // Copies the zip's file timestamps into the attachment's Content-Disposition
                // header.
                ds.CreationDate = File.GetCreationTime(fileName);
                ds.ModificationDate = File.GetLastWriteTime(fileName);
                ds.ReadDate = File.GetLastAccessTime(fileName);
                mailMessage.Attachments.Add(attachment);
                mailMessage.Subject = subject;
                mailMessage.SubjectEncoding = Encoding.UTF8;

                mailMessage.Body = body;
                mailMessage.BodyEncoding = Encoding.UTF8;

                sc.DeliveryMethod = SmtpDeliveryMethod.Network;
                mailMessage.BodyEncoding = Encoding.UTF8;
                mailMessage.IsBodyHtml = false;
                sc.EnableSsl = true;
                sc.UseDefaultCredentials = true;

                NetworkCredential nc = new NetworkCredential(username, pwd);
                // The explicit credential for this account replaces the default credentials set
                // just above.
                sc.Credentials = nc;
                try
                {
                    sc.Send(mailMessage);
                }
                finally
                {
                    // Disposing the attachments releases the handle on the zip file, which the
                    // File.Delete below needs.
                    foreach (var item in mailMessage.Attachments)
                    {
                        item.Dispose();
                    }

                    mailMessage.Dispose();
                    sc.Dispose();
                }

                // The zip is deleted only after Send returns. A failed send throws past this
                // point, so the file is still there for the next account in the fallback loop.
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }

                result.Success = true;
                result.Message.Clear();
                result.Message.Add("邮件发送成功");
                Log.Info(result.Message.FirstOrDefault());
                return result;//邮件发送成功！
            }
            catch (Exception ex)
            {
                // Any failure is logged and turned into a failure result, so the caller's loop
                // moves on to the next account.
                Log.Info(ex);
                result.Success = false;
                result.Message.Clear();
                result.Message.Add("邮件发送失败，错误：" + ex.Message);
                return result;
            }
        }
    }
}
