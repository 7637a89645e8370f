// Stand-in for the Windows Media Player ActiveX control (AxWMPLib, a COM control that exists only on Windows),
// with just the members the POS's customer display calls. It keeps the playlist it is given but renders nothing:
// the control stays an empty panel and "play" only marks the current item.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxWMPLib
{
    /// <summary>媒体项</summary>
    public class IWMPMedia
    {
        public IWMPMedia(string url)
        {
            sourceURL = url;
        }

        public string sourceURL { get; private set; }

        /// <summary>
        /// Stays 0 unless a caller sets it, unlike Windows Media Player, where this is read-only
        /// and reports the loaded media's width (the height below works the same way).
        /// </summary>
        public int imageSourceWidth { get; set; }

        public int imageSourceHeight { get; set; }
    }

    /// <summary>播放列表</summary>
    public class IWMPPlaylist
    {
        private readonly List<IWMPMedia> items = new List<IWMPMedia>();

        public string name { get; set; } = "";

        public int count
        {
            get { return items.Count; }
        }

        public void appendItem(IWMPMedia item)
        {
            items.Add(item);
        }

        public IWMPMedia get_Item(int index)
        {
            return items[index];
        }
    }

    /// <summary>播放设置</summary>
    public class IWMPSettings
    {
        private readonly Dictionary<string, bool> modes = new Dictionary<string, bool>();

        public void setMode(string mode, bool value)
        {
            modes[mode] = value;
        }

        public bool getMode(string mode)
        {
            return modes.TryGetValue(mode, out bool value) && value;
        }
    }

    /// <summary>播放控制</summary>
    public class IWMPControls
    {
        private readonly AxWindowsMediaPlayer player;

        internal IWMPControls(AxWindowsMediaPlayer player)
        {
            this.player = player;
        }

        /// <summary>
        /// Plays nothing: it only makes the first playlist item current when none is, then raises
        /// PlayStateChange, whereas the real control starts playback and reports the new play state
        /// to its handler.
        /// </summary>
        public void play()
        {
            if (player.currentPlaylist.count > 0 && player.currentMedia == null)
            {
                player.currentMedia = player.currentPlaylist.get_Item(0);
            }
            player.OnPlayStateChange();
        }

        public void stop()
        {
            player.currentMedia = null;
            player.OnPlayStateChange();
        }
    }

    /// <summary>
    /// 媒体播放控件：只保存播放列表，不解码、不显示
    /// </summary>
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        public AxWindowsMediaPlayer()
        {
            Ctlcontrols = new IWMPControls(this);
        }

        public AxHost.State OcxState { get; set; }

        public IWMPSettings settings { get; } = new IWMPSettings();

        public IWMPPlaylist currentPlaylist { get; set; } = new IWMPPlaylist();

        public IWMPMedia currentMedia { get; set; }

        public IWMPControls Ctlcontrols { get; private set; }

        /// <summary>播放状态改变（play、stop 之后）</summary>
        public event System.EventHandler PlayStateChange;

        internal void OnPlayStateChange()
        {
            PlayStateChange?.Invoke(this, System.EventArgs.Empty);
        }

        public string uiMode { get; set; } = "full";

        public bool stretchToFit { get; set; }

        public string URL { get; set; }

        public IWMPMedia newMedia(string url)
        {
            return new IWMPMedia(url);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
