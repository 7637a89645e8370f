/*
 * Converts between XML text and DataSet. Both readers parse through an XmlTextReader with
 * XmlResolver set to null, so DataSet.ReadXml infers tables from the markup without fetching
 * external resources. Reader failures are rethrown to the caller. The writer serializes a DataSet
 * as UTF-8 and returns it as a string with an XML declaration added, or the empty string if
 * writing fails.
 */
using System;
using System.Data;
using System.Diagnostics.Contracts;
using System.IO;
using System.Text;
using System.Xml;

namespace JalriMex.EDI.Utility
{
    /// <summary>
    /// Xml操作辅助类
    /// </summary>
    public class XmlUtil
    {
        /// <summary>
        /// 将xml格式字符串转换为DataSet
        /// </summary>
        /// <param name="xmlData">包含xml格式的字符串</param>
        /// <returns></returns>
        public static DataSet ConvertXMLToDataSet(string xmlData)
        {
            XmlTextReader xmlReader = null;
            try
            {
                DataSet xmlDS = new DataSet();
                xmlReader = new XmlTextReader(new StringReader(xmlData));
                // With no resolver, external entities and DTD references are not fetched from
                // files or URLs.
                xmlReader.XmlResolver = null;
                xmlDS.ReadXml(xmlReader);
                return xmlDS;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (xmlReader != null)
                    xmlReader.Close();
            }
        }

        /// <summary>
        /// 将xml文件转换为DataSet
        /// </summary>
        /// <param name="xmlFile">xml文件路径</param>
        /// <returns></returns>
        public static DataSet ConvertXMLFileToDataSet(string xmlFile)
        {
            XmlTextReader xmlReader = null;
            try
            {
                XmlDocument xml = new XmlDocument();
                xml.XmlResolver = null;
                // The file is first loaded into an XmlDocument, also without a resolver, and its
                // InnerXml is then parsed again by the DataSet reader.
                xml.Load(xmlFile);

                DataSet xmlDS = new DataSet();
                xmlReader = new XmlTextReader(new StringReader(xml.InnerXml));
                xmlReader.XmlResolver = null;
                xmlDS.ReadXml(xmlReader);
                return xmlDS;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (xmlReader != null)
                    xmlReader.Close();
            }
        }

        /// <summary>
        /// 将DataSet转换为xml格式字符串
        /// </summary>
        /// <param name="xmlDS"></param>
        /// <returns></returns>
        public static string ConvertDataSetToXML(DataSet xmlDS)
        {
            XmlTextWriter xmlWriter = null;
            string str = "";
            try
            {
                MemoryStream stream = new MemoryStream();
                Encoding utf8 = new UTF8Encoding(false);
                xmlWriter = new XmlTextWriter(stream, utf8);
                xmlDS.WriteXml(xmlWriter);
                int count = (int)stream.Length;
                byte[] arr = new byte[count];
                stream.Seek(0, SeekOrigin.Begin);
                stream.Read(arr, 0, count);
                // The encoding emits no UTF-8 byte-order mark, so no leading U+FEFF appears
                // after the prepended declaration.
                str = "<?xml version=\"1.0\" standalone=\"yes\"?>" + utf8.GetString(arr).Trim();
            }
            catch
            {

            }
            finally
            {
                if (xmlWriter != null)
                    xmlWriter.Close();
            }
            // Any failure inside the try leaves str empty, so an empty string means the DataSet
            // could not be written.
            return str;
        }
    }
}
