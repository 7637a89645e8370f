// Stand-in for AForge.NET's video capture (AForge.Video, AForge.Video.DirectShow) and its player control
// (AForge.Controls), with just the members the programs call. There is no DirectShow here: the one video input
// device is the image file named by the environment setting CAMERA_IMAGE; while it runs it reads that file again
// for every frame (so a changed picture is seen at the next frame) and hands it on through NewFrame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace AForge.Video
{
    public class NewFrameEventArgs : EventArgs
    {
        public NewFrameEventArgs(Bitmap frame)
        {
            Frame = frame;
        }

        public Bitmap Frame { get; private set; }
    }

    public delegate void NewFrameEventHandler(object sender, NewFrameEventArgs eventArgs);

    public interface IVideoSource
    {
        event NewFrameEventHandler NewFrame;

        bool IsRunning { get; }

        void Start();

        void SignalToStop();

        void WaitForStop();
    }
}

namespace AForge.Video.DirectShow
{
    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11D0-BD3B-00A0C911CE86");
    }

    public class FilterInfo
    {
        public FilterInfo(string monikerString)
        {
            MonikerString = monikerString;
            // In this stub, Name is the file name of the image path. AForge instead reads the
            // device's friendly name through its moniker.
            Name = Path.GetFileName(monikerString);
        }

        public string Name { get; private set; }

        public string MonikerString { get; private set; }
    }

    /// <summary>
    /// The devices of a category: for video input, the image file of CAMERA_IMAGE when it exists, else none.
    /// </summary>
    public class FilterInfoCollection : CollectionBase
    {
        public const string Setting = "CAMERA_IMAGE";

        public FilterInfoCollection(Guid category)
        {
            string file = Environment.GetEnvironmentVariable(Setting);
            if (category == FilterCategory.VideoInputDevice && !string.IsNullOrEmpty(file) && File.Exists(file))
            {
                InnerList.Add(new FilterInfo(Path.GetFullPath(file)));
            }
        }

        public FilterInfo this[int index]
        {
            get { return (FilterInfo)InnerList[index]; }
        }
    }

    /// <summary>
    /// One format a camera can deliver.
    /// </summary>
    public class VideoCapabilities
    {
        internal VideoCapabilities(Size frameSize)
        {
            FrameSize = frameSize;
        }

        public Size FrameSize { get; private set; }
    }

    /// <summary>
    /// A camera that delivers the picture of its image file about ten times a second while it runs.
    /// </summary>
    public class VideoCaptureDevice : IVideoSource
    {
        private Thread thread;
        private ManualResetEvent stopEvent;

        public VideoCaptureDevice(string deviceMoniker)
        {
            Source = deviceMoniker;
        }

        public event NewFrameEventHandler NewFrame;

        public string Source { get; private set; }

        /// <summary>
        /// 支持的格式：只有一种，即图片文件的大小；读不到图片时没有
        /// </summary>
        public VideoCapabilities[] VideoCapabilities
        {
            get
            {
                try
                {
                    using (var stream = new MemoryStream(File.ReadAllBytes(Source)))
                    using (var image = Image.FromStream(stream, false, false))
                    {
                        return new[] { new VideoCapabilities(image.Size) };
                    }
                }
                catch (Exception)
                {
                    return new VideoCapabilities[0];
                }
            }
        }

        /// <summary>
        /// This stub stores the value but never reads it, so frames always come at the image's own
        /// size. AForge applies the chosen resolution when the device starts.
        /// </summary>
        public VideoCapabilities VideoResolution { get; set; }

        public bool IsRunning
        {
            get { return thread != null && thread.IsAlive; }
        }

        public void Start()
        {
            // In AForge, Start does nothing while the capture thread is still alive. This stub
            // returns early only when no stop has been signalled; otherwise it joins the old
            // thread and starts a new one.
            if (IsRunning)
            {
                if (!stopEvent.WaitOne(0))
                {
                    return;
                }
                // 正在停：等它停了再开
                thread.Join();
            }
            stopEvent = new ManualResetEvent(false);
            thread = new Thread(WorkerThread) { IsBackground = true, Name = Source };
            thread.Start();
        }

        public void SignalToStop()
        {
            stopEvent?.Set();
        }

        public void WaitForStop()
        {
            thread?.Join();
        }

        private void WorkerThread()
        {
            do
            {
                Bitmap frame = null;
                try
                {
                    // 每帧都重读文件，图片换了下一帧就能看到；读入内存，不锁文件
                    using (var stream = new MemoryStream(File.ReadAllBytes(Source)))
                    using (var image = Image.FromStream(stream))
                    {
                        frame = new Bitmap(image);
                    }
                }
                catch (Exception)
                {
                    // 读不到图片：这一帧没有
                }
                if (frame != null)
                {
                    NewFrame?.Invoke(this, new NewFrameEventArgs(frame));
                    frame.Dispose();
                }
            }
            while (!stopEvent.WaitOne(100));
        }
    }
}

namespace AForge.Controls
{
    using AForge.Video;

    /// <summary>
    /// Shows the latest frame of its video source.
    /// </summary>
    public class VideoSourcePlayer : Control
    {
        private IVideoSource videoSource;
        private Bitmap currentFrame;
        private readonly object sync = new object();

        public VideoSourcePlayer()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public IVideoSource VideoSource
        {
            get { return videoSource; }
            set
            {
                if (videoSource != null)
                {
                    videoSource.NewFrame -= VideoSource_NewFrame;
                }
                videoSource = value;
                if (videoSource != null)
                {
                    videoSource.NewFrame += VideoSource_NewFrame;
                }
            }
        }

        public bool IsRunning
        {
            get { return videoSource != null && videoSource.IsRunning; }
        }

        public void Start()
        {
            videoSource?.Start();
        }

        public void SignalToStop()
        {
            videoSource?.SignalToStop();
        }

        public void WaitForStop()
        {
            videoSource?.WaitForStop();
        }

        /// <summary>
        /// 当前显示的一帧（副本），还没有帧时为 null
        /// </summary>
        public Bitmap GetCurrentVideoFrame()
        {
            lock (sync)
            {
                return currentFrame == null ? null : (Bitmap)currentFrame.Clone();
            }
        }

        private void VideoSource_NewFrame(object sender, NewFrameEventArgs eventArgs)
        {
            lock (sync)
            {
                currentFrame?.Dispose();
                currentFrame = (Bitmap)eventArgs.Frame.Clone();
            }
            if (IsHandleCreated && Visible)
            {
                BeginInvoke(new MethodInvoker(Invalidate));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            lock (sync)
            {
                if (currentFrame != null)
                {
                    e.Graphics.DrawImage(currentFrame, ClientRectangle);
                }
            }
            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                VideoSource = null;
                currentFrame?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
