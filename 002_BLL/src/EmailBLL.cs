/*
 * Emails a receipt image to a customer as an inline HTML picture. SendTicket builds the image path
 * from the order number and passes it to the account-rotating Mail overload, which tries the
 * sender accounts from GetEmailList until one SMTP send succeeds. The per-account Mail attaches
 * the file by content ID, sends it, and deletes it on success, and SendTicket deletes any file
 * still present afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Mail;
using System.Net;
using System.IO;


namespace BLL
{
    public class EmailBLL: BaseBLL
    {

        /// <summary>
        /// 读取配置的邮箱账号
        /// </summary>
        /// <returns></returns>
        private List<Model.EmailModel> GetEmailList()
        {
            List<Model.EmailModel> list = new List<Model.EmailModel>();

            try
            {
                // The value starts empty, so the fallback below is taken on every call.
                string emails = string.Empty;
                if (string.IsNullOrEmpty(emails))
                {
                    emails = "receipts@mailer.example|YOUR_SMTP_PASSWORD";
                }
                if (!string.IsNullOrEmpty(emails))
                {
                    // Entries are comma-separated and each is account|password; for example
                    // "a|p1,b|p2" yields two accounts in that order, which is also the order Mail
                    // tries them. Entries without a pipe are skipped, and an exception returns
                    // whatever was parsed so far.
                    string[] emailArr = emails.Split(',');
                    if (emailArr.Length > 0)
                    {
                        for (int i = 0; i < emailArr.Length; i++)
                        {
                            string[] email = emailArr[i].Split('|');
                            if (email.Length > 1)
                            {
                                list.Add(new Model.EmailModel() { Name = email[0], Pwd = email[1] });
                            }
                        }
                    }
                }
            }
            catch
            {

            }

            return list;
        }

        /// <summary>
        /// The image must already exist at wxticketpic\&lt;dh&gt;.png under the application base
        /// directory, the same path WechatV3AuthInfo in WxPayBLL uses. Because the file is removed
        /// after the attempt, a second call for the same order fails with the missing-file message.
        /// </summary>
        public Model.BaseResult SendTicket(string tomail,string dh)
        {
            Model.BaseResult br = new Model.BaseResult() { Success = true };

            string path = AppDomain.CurrentDomain.BaseDirectory + "wxticketpic\\" + dh + ".png";
            try
            {
                string subject = "You have received an electronic receipt"; string body = "";


                Log.Info("开始发送日志=>" + subject + ":" + path);
                // The body is empty, so the only content is the image tag that the per-account
                // Mail appends.
                br = Mail(tomail, subject, body, path);


                // This covers the failure paths, because on success the per-account Mail has
                // already removed the file; that is why existence is checked first.
                if (File.Exists(path))
                    File.Delete(path);


                return br;

            }
            catch (Exception ex)
            {
                Log.Error(ex);
                br.Success = true;
                br.Message.Clear();
                br.Message.Add("邮件发送失败，错误：" + ex.Message);

                if (File.Exists(path))
                    File.Delete(path);
                return br;
            }
        }

        /// <summary>
        /// 发送邮件
        /// </summary>
        /// <param name="tomail">接收人邮箱地址</param>
        /// <param name="subject">邮件标题</param>
        /// <param name="body">邮件内容</param>
        /// <param name="fileName">文件路径</param>
        /// <returns></returns>
        private Model.BaseResult Mail(string tomail, string subject, string body, string fileName)
        {
            Model.BaseResult br = new Model.BaseResult();

            try
            {
                List<Model.EmailModel> list = GetEmailList();
                // The first successful result is returned at once. If every account fails, br
                // holds the last failure, and with no accounts it stays the freshly constructed
                // result.
                foreach (Model.EmailModel model in list)
                {
                    br = Mail(tomail, model.Name, model.Pwd, subject, body, fileName);
                    if (br.Success)
                    {
                        return br;
                    }
                }

            }
            catch (Exception ex)
            {
                Log.Error("邮件发送失败1:" + ex.Message);
            }
            return br;
        }

        /// <summary>
        /// 发送邮件
        /// </summary>
        /// <param name="tomail">接收人邮箱地址</param>
        /// <param name="username">发件人邮箱地址</param>
        /// <param name="pwd">发件人邮箱密码</param>
        /// <param name="subject">邮件标题</param>
        /// <param name="body">邮件内容</param>
        /// <param name="fileName">文件路径</param>
        /// <returns></returns>
        private Model.BaseResult Mail(string tomail, string username,string pwd,string subject, string body, string fileName)
        {
            Model.BaseResult br = new Model.BaseResult();

            try
            {
                //指定邮箱host
                SmtpClient client = new SmtpClient("smtp.exmail.qq.com");

                // The account is the From address, its display name and the SMTP login. A name
                // that is not a valid address makes MailAddress throw, and the outer catch turns
                // that into a failure result.
                MailAddress from = new MailAddress(username, username, Encoding.UTF8);
                MailAddress to = new MailAddress(tomail, tomail, Encoding.UTF8);
                MailMessage message = new MailMessage(from, to);

                // This check runs before the Attachment is created, because the Attachment opens
                // the file.
                if (File.Exists(fileName) == false)
                {
                    br.Success = false;
                    br.Message.Clear();
                    br.Message.Add("邮件发送失败，未找到文件");
                    Log.Info(br.Message.FirstOrDefault());
                    return br;
                }
                Attachment messageAttachment = new Attachment(fileName);
                // The fresh GUID content ID ties the attachment to the cid: reference in the HTML
                // body, so the receipt shows inline.
                messageAttachment.ContentId = Guid.NewGuid().ToString();
                message.Body = message.Body + "<img src='cid:" + messageAttachment.ContentId + "' />";
                message.Attachments.Add(messageAttachment);
                message.IsBodyHtml = true;

                message.Subject = subject;
                message.SubjectEncoding = Encoding.UTF8;
                message.BodyEncoding = Encoding.UTF8;

                NetworkCredential nc = new NetworkCredential(username, pwd);

                client.Credentials=nc;

                try
                {
                    client.Send(message);
                }
                catch (Exception ex)
                {
                    Log.Info("发送邮件失败:" + ex.Message);
                    // Disposing releases the file handle the attachment holds; without it the
                    // deletes here or in SendTicket could fail because the file is in use.
                    foreach (var item in message.Attachments)
                    {
                        item.Dispose();
                    }
                    br.Success = false;
                    br.Message.Clear();
                    br.Message.Add("邮件发送失败，错误：" + ex.Message);
                    return br;
                }

                foreach (var item in message.Attachments)
                {
                    item.Dispose();
                }
                // Deleting only after a successful send leaves the file for the next account to
                // attach if this one fails.
                if (File.Exists(fileName))
                    File.Delete(fileName);
                br.Success = true;
                br.Message.Clear();
                br.Message.Add("邮件发送成功 to:" + tomail);
                Log.Info(br.Message.FirstOrDefault());
                return br;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                br.Success = false;
                br.Message.Clear();
                br.Message.Add("邮件发送失败，错误：" + ex.Message);
            }
            return br;
        }
    }
}
