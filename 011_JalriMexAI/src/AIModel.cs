/*
 * Holds a result shape with a list of strings in ctg, a nested list of strings in top5 and a
 * single feature string.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.ServiceProcess;
using Dapper;
using System.Data.SQLite;

using AForge.Video;
using Microsoft.Ink;
using AForge.Video.DirectShow;

using Ionic.Zip;
using Newtonsoft.Json;
using NAudio.Wave;

using MySql.Data.MySqlClient;
using Microsoft.Win32;
using System.IO.MemoryMappedFiles;
using System.Xml.XPath;

namespace JalriMex.AI
{
    public class AIModel
    {
        public List<string> ctg { get; set; }
        /// <summary>
        /// The code fixes no length for the outer list or for any inner list.
        /// </summary>
        public List<List<string>> top5 { get; set; }
        public string feature { get; set; }
    }

}
