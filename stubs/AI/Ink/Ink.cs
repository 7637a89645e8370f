// Stand-in for Microsoft.Ink (Tablet PC ink), with just the members the programs call. The ink collector draws
// and collects the strokes made with the mouse on the window it is given; there is no handwriting recogniser on
// this machine, so a recognition finds no text: no alternates, and Strokes.ToString() (the top result) is empty.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.Ink
{
    public class Stroke
    {
        private readonly Point[] points;

        internal Stroke(Point[] points)
        {
            this.points = points;
        }

        public Point[] GetPoints()
        {
            return (Point[])points.Clone();
        }
    }

    public class Strokes : IEnumerable
    {
        private readonly List<Stroke> list = new List<Stroke>();

        public void Add(Stroke stroke)
        {
            list.Add(stroke);
        }

        internal void Remove(Stroke stroke)
        {
            list.Remove(stroke);
        }

        public IEnumerator GetEnumerator()
        {
            return list.ToArray().GetEnumerator();
        }

        /// <summary>
        /// 最佳识别结果：没有识别器，所以为空
        /// </summary>
        public override string ToString()
        {
            return string.Empty;
        }
    }

    public class Ink
    {
        public Ink()
        {
            Strokes = new Strokes();
        }

        public Strokes Strokes { get; private set; }

        public Stroke CreateStroke(Point[] points)
        {
            var stroke = new Stroke(points);
            Strokes.Add(stroke);
            return stroke;
        }

        public void DeleteStrokes(Strokes strokes)
        {
            foreach (Stroke stroke in strokes)
            {
                Strokes.Remove(stroke);
            }
        }

        public void DeleteStrokes()
        {
            DeleteStrokes(Strokes);
        }
    }

    public class InkCollectorStrokeEventArgs : EventArgs
    {
        public InkCollectorStrokeEventArgs(Stroke stroke)
        {
            Stroke = stroke;
        }

        public Stroke Stroke { get; private set; }
    }

    public delegate void InkCollectorStrokeEventHandler(object sender, InkCollectorStrokeEventArgs e);

    /// <summary>
    /// Collects the mouse strokes made on a window: each press, drag and release is one stroke.
    /// </summary>
    public class InkCollector
    {
        private readonly Control control;
        private List<Point> current;

        public InkCollector(IntPtr handle)
        {
            Ink = new Ink();
            // Control.FromHandle gives null for a handle that is not a Windows Forms control of
            // this process, and then no ink is ever collected. The Tablet PC InkCollector attaches
            // to any window handle.
            control = Control.FromHandle(handle);
            if (control != null)
            {
                control.MouseDown += Control_MouseDown;
                control.MouseMove += Control_MouseMove;
                control.MouseUp += Control_MouseUp;
                control.Paint += Control_Paint;
            }
        }

        public event InkCollectorStrokeEventHandler Stroke;

        public Ink Ink { get; private set; }

        public bool Enabled { get; set; }

        public bool CollectingInk
        {
            get { return current != null; }
        }

        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (Enabled && e.Button == MouseButtons.Left)
            {
                current = new List<Point> { e.Location };
            }
        }

        private void Control_MouseMove(object sender, MouseEventArgs e)
        {
            if (current == null)
            {
                return;
            }
            using (Graphics g = control.CreateGraphics())
            {
                g.DrawLine(Pens.Black, current[current.Count - 1], e.Location);
            }
            current.Add(e.Location);
        }

        private void Control_MouseUp(object sender, MouseEventArgs e)
        {
            if (current == null)
            {
                return;
            }
            current.Add(e.Location);
            Stroke stroke = Ink.CreateStroke(current.ToArray());
            current = null;
            Stroke?.Invoke(this, new InkCollectorStrokeEventArgs(stroke));
        }

        private void Control_Paint(object sender, PaintEventArgs e)
        {
            foreach (Stroke stroke in Ink.Strokes)
            {
                Point[] points = stroke.GetPoints();
                if (points.Length > 1)
                {
                    e.Graphics.DrawLines(Pens.Black, points);
                }
            }
        }
    }

    public enum RecognitionStatus
    {
        NoError = 0
    }

    [Flags]
    public enum RecognitionModes
    {
        None = 0,
        WordMode = 2
    }

    public class RecognitionAlternate
    {
    }

    public class RecognitionAlternates : IEnumerable
    {
        private readonly List<RecognitionAlternate> list = new List<RecognitionAlternate>();

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    public class RecognitionResult
    {
        public RecognitionAlternates GetAlternatesFromSelection()
        {
            return new RecognitionAlternates();
        }
    }

    public class RecognizerContextRecognitionWithAlternatesEventArgs : EventArgs
    {
        public RecognizerContextRecognitionWithAlternatesEventArgs(RecognitionResult result, RecognitionStatus status)
        {
            Result = result;
            RecognitionStatus = status;
        }

        public RecognitionResult Result { get; private set; }

        public RecognitionStatus RecognitionStatus { get; private set; }
    }

    public delegate void RecognizerContextRecognitionWithAlternatesEventHandler(object sender, RecognizerContextRecognitionWithAlternatesEventArgs e);

    /// <summary>
    /// Recognition over a set of strokes. Without a recogniser every recognition ends without error and with no
    /// alternates.
    /// </summary>
    public class RecognizerContext
    {
        public RecognizerContext()
        {
            Strokes = new Strokes();
        }

        public event RecognizerContextRecognitionWithAlternatesEventHandler RecognitionWithAlternates;

        public RecognitionModes RecognitionFlags { get; set; }

        public Strokes Strokes { get; set; }

        public void BackgroundRecognizeWithAlternates(object customData)
        {
            // This stub raises the event synchronously, so handlers finish before the call
            // returns, and it drops customData. Microsoft.Ink recognises on a background thread
            // and hands customData back in the event arguments.
            RecognitionWithAlternates?.Invoke(this, new RecognizerContextRecognitionWithAlternatesEventArgs(new RecognitionResult(), RecognitionStatus.NoError));
        }

        /// <summary>
        /// The body is empty because recognition here is already over when
        /// BackgroundRecognizeWithAlternates returns. In Microsoft.Ink, this call cancels a pending
        /// background recognition.
        /// </summary>
        public void StopBackgroundRecognition()
        {
        }
    }

    public class Recognizer
    {
        public RecognizerContext CreateRecognizerContext()
        {
            return new RecognizerContext();
        }
    }

    public class Recognizers
    {
        public Recognizer GetDefaultRecognizer()
        {
            return new Recognizer();
        }
    }
}
