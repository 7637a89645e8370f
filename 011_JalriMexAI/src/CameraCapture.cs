/*
 * Grabs still frames and live video from one video input device kept in Global._VideoSource, which
 * every instance shares. The first call to CaptureImageAsync or CaptureVideo opens the device
 * named by Global.camera, or the first one found. CaptureImageAsync hooks NewFrame, which
 * completes a static TaskCompletionSource with the next frame; it waits up to three seconds,
 * optionally crops to Global.PicRect, and can signal the device to stop. Dispose stops the device
 * and clears the shared reference, so the next call reopens it.
 */
using AForge.Video;
using AForge.Video.DirectShow;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading.Tasks;

namespace JalriMex.AI
{
    internal class CameraCapture
    {
        private static TaskCompletionSource<Bitmap> _captureCompletionSource;

        private void InitializeCamera()
        {
            if (Global._VideoSource == null)
            {
                var filterInfoCollection = new FilterInfoCollection(FilterCategory.VideoInputDevice);
                if (filterInfoCollection.Count == 0)
                {
                    throw new Exception("没有找到视频输入设备");
                }
                // The first device is the fallback, and an exact name match to Global.camera
                // replaces it.
                var filterInfo = filterInfoCollection[0];
                var camName = Global.camera;
                if (!string.IsNullOrEmpty(camName))
                {
                    for (int i = 0; i < filterInfoCollection.Count; i++)
                    {
                        var f = filterInfoCollection[i];
                        if (f.Name == camName)
                        {
                            filterInfo = f;
                            break;
                        }
                    }
                }
                Global._VideoSource = new VideoCaptureDevice(filterInfo.MonikerString);
            }
        }

        private void VideoSource_NewFrame(object sender, NewFrameEventArgs eventArgs)
        {
            if (_captureCompletionSource != null && !_captureCompletionSource.Task.IsCompleted)
            {
                // Only the first frame after a request is kept, and it is cloned so the bitmap
                // outlives the event.
                Bitmap bitmap = (Bitmap)eventArgs.Frame.Clone();
                _captureCompletionSource.TrySetResult(bitmap);
            }
        }


        public async Task<Bitmap> CaptureImageAsync(bool crop = false,bool close=true)
        {
            if (Global._VideoSource == null)
            {
                InitializeCamera();
            }

            TimeSpan timeout = TimeSpan.FromSeconds(3);
            _captureCompletionSource = new TaskCompletionSource<Bitmap>();
            // Removing the handler before adding it keeps it subscribed once, however many
            // captures run.
            Global._VideoSource.NewFrame -= VideoSource_NewFrame;
            Global._VideoSource.NewFrame += VideoSource_NewFrame;
            if (!Global._VideoSource.IsRunning)
            {
                Global._VideoSource.Start();
            }

            // 等待捕获或超时
            Task timeoutTask = Task.Delay(timeout);
            // On timeout a TimeoutException is thrown before the stop step, so the device keeps
            // running.
            if (await Task.WhenAny(_captureCompletionSource.Task, timeoutTask) == timeoutTask)
            {
                throw new TimeoutException("拍照操作超时");
            }

            Bitmap capturedImage = await _captureCompletionSource.Task;

            if (crop)
            {
                var cropRect = Global.PicRect;
                // Cropping runs only for a positive size. Example: PicRect (100, 50, 200, 150)
                // copies source pixels x 100–299, y 50–199 into a new 200×150 bitmap.
                if (cropRect.Width>0&&cropRect.Height>0&& capturedImage!=null)
                {
                    Bitmap croppedImage = new Bitmap(cropRect.Width, cropRect.Height);
                    using (Graphics g = Graphics.FromImage(croppedImage))
                    {
                        g.DrawImage(capturedImage, new Rectangle(Point.Empty, croppedImage.Size), new Rectangle(new Point(cropRect.X, cropRect.Y), croppedImage.Size), GraphicsUnit.Pixel);
                    }
                    capturedImage = croppedImage;
                }
            }
            if (close)
            {
                // SignalToStop returns without waiting for the device to stop, whereas Dispose
                // waits.
                Global._VideoSource.SignalToStop();
            }
            return capturedImage;
        }

        public VideoCaptureDevice CaptureVideo()
        {
            if (Global._VideoSource == null)
            {
                InitializeCamera();
            }
            if (Global._VideoSource != null)
            {
                // The capture handler is detached so live frames do not complete a pending
                // capture.
                Global._VideoSource.NewFrame -= VideoSource_NewFrame;
            }
            // 启动摄像头捕获
            if (!Global._VideoSource.IsRunning)
            {
                Global._VideoSource.Start();
            }
            return Global._VideoSource;
        }

        public void Dispose()
        {
            if(Global._VideoSource != null)
            {
                if (Global._VideoSource.IsRunning)
                {
                    Global._VideoSource.SignalToStop();
                    Global._VideoSource.WaitForStop();
                }

                Global._VideoSource.NewFrame -= VideoSource_NewFrame;
                Global._VideoSource = null;
            }
        }
    }
}
