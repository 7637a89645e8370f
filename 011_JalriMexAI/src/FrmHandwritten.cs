/*
 * Provides a borderless handwriting panel that does not take focus. An InkCollector on the UI02
 * picture box gathers pen strokes, and each new stroke restarts background recognition with
 * alternates. The alternates are shown as up to six candidate buttons; clicking one appends its
 * text to the caller-supplied TextBox and clears the ink, while the side buttons clear, delete one
 * character, or send Enter. Load must run before any handler that touches ic or rct, since both
 * are created there. Recognition results arrive off the UI thread and are marshalled back before
 * any button changes.
 */
using System;
using System.Windows.Forms;
using Microsoft.Ink;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;

namespace JalriMex.AI {
    public partial class FrmHandwritten : Form {
        [DllImport("user32.dll")]
        private static extern IntPtr SetActiveWindow(IntPtr handle);

        /// <summary>
        /// Created in Load from UI02's handle; CLEAN and Timer_Tick dereference it, so they depend
        /// on Load having run.
        /// </summary>
        private InkCollector ic = null;
        /// <summary>
        /// Context built from the default recognizer; CLEAN and Timer_Tick change the stroke set it
        /// recognizes.
        /// </summary>
        private RecognizerContext rct;
        private string FullCACText;
        //窗口非工作区是否被激活
        private const int WM_NCACTIVATE = 0x86;
        //无激活
        private const int WA_INACTIVE = 0;
        //不激活窗口
        private const int WM_MOUSEACTIVATE = 0x21;
        /// <summary>
        /// Returned for WM_MOUSEACTIVATE so clicks on the panel do not activate it and focus stays
        /// in the window being typed into.
        /// </summary>
        private const int MA_NOACTIVATE = 3;
        /// <summary>
        /// Target of the entered text; the caller must assign it, otherwise DELETE_Click and
        /// SHIBIE_Click throw into their empty catch and skip the clear as well.
        /// </summary>
        public TextBox TextBox = null;
        public FrmHandwritten(bool move = false) {
            InitializeComponent();
            if (move) {
                MoveControl(lblTips);
            }
        }
        public void MoveControl(params Control[] cs) {
            foreach (Control c in cs) {
                if (c != null && !c.IsDisposed) {
                    // The lambda uses this form's handle, so a press on any listed control drags
                    // the whole borderless form.
                    c.MouseDown += new MouseEventHandler((_o, _e) => { MouseDown(this.Handle); });
                }
            }
        }
        private static void MouseDown(IntPtr hwnd) {
            // Releasing capture and then sending WM_SYSCOMMAND with SC_MOVE + HTCAPTION makes the
            // system run its own move loop, as if the caption were being dragged.
            WINAPI.ReleaseCapture();
            WINAPI.SendMessage(hwnd, WINAPI.WM_SYSCOMMAND, WINAPI.SC_MOVE + WINAPI.HTCAPTION, 0);
        }
        private void FrmHandwritten_Load(object sender, EventArgs e){
            foreach (Button b in UI01.Controls.Find<Button>(false)){ b.Text = ""; b.Visible = false; }
            
            // The collector draws on UI02's window, so the picture box handle must already exist;
            // Load is the first point where it does.
            ic = new InkCollector(UI02.Handle);
            ic.Stroke += new InkCollectorStrokeEventHandler(Ic_Stroke);
            ic.Enabled = true; 
            Ink_();
            rct.RecognitionWithAlternates += new RecognizerContextRecognitionWithAlternatesEventHandler(Rct_RecognitionWithAlternates);
            rct.RecognitionFlags = RecognitionModes.WordMode;
            // Points the recognizer at the collector's strokes so recognition covers the ink drawn
            // so far.
            rct.Strokes = ic.Ink.Strokes;
        }
        private void UI0401_Click(object sender, EventArgs e) { Close(); }
        private void Rct_RecognitionWithAlternates(object sender, RecognizerContextRecognitionWithAlternatesEventArgs e) {
            string alts = "";
            // On any status other than NoError, alts stays empty and GetString receives an empty
            // string.
            if (e.RecognitionStatus == RecognitionStatus.NoError) {
                RecognitionAlternates recalts = e.Result.GetAlternatesFromSelection();
                foreach (RecognitionAlternate a in recalts) { alts += a.ToString() + " "; }
            }
            // Alternates are joined with single spaces and GetString splits on that space, so an
            // alternate that itself contains a space spreads over two buttons.
            FullCACText = alts.Trim();
            string txt = FullCACText;
            // The event comes from background recognition, so UI updates are posted to the UI
            // thread; the disposal check avoids BeginInvoke on a closed form.
            if (InvokeRequired) {
                if (IsDisposed || !IsHandleCreated) return;
                BeginInvoke(new Action(() => GetString(txt)));
            } else {
                GetString(txt);
            }
        }
        private void GetString(string txt) {
            try {
                lblTips.Visible = false;
                string[] text = txt.Split(' ');
                string name = "shibie_";
                string newName = "";
                // Example: "ab ac ad" fills shibie_0 to shibie_2, and a seventh alternate looks up
                // shibie_6, finds nothing, and is dropped. An empty string splits into one empty
                // entry, so shibie_0 is shown blank.
                if (text.Length > 0) {
                    for (int i = 0; i < text.Length; i++) {
                        newName = name + i.ToString();
                        Control[] cs = UI01.Controls.Find(newName, true);
                        if (cs.Length > 0) {
                            Button b = (Button)cs[0];
                            b.Text = text[i];
                            b.Visible = true;
                        }
                    }
                }
            } catch (Exception) { }
        }
        private void Ic_Stroke(object sender, InkCollectorStrokeEventArgs e) {
            // Recognition is stopped before the stroke set changes and restarted over all strokes
            // so far, so each pen stroke replaces the previous candidate list.
            this.rct.StopBackgroundRecognition();
            this.rct.Strokes.Add(e.Stroke);
            this.rct.BackgroundRecognizeWithAlternates(0);
        }
        private void Ink_() {
            Recognizer recognizer = new Recognizers().GetDefaultRecognizer();
            rct = recognizer.CreateRecognizerContext();
        }
        private void CLEAN_Click(object sender, EventArgs e) { CLEAN(); }
        private void CLEAN() {
            // Skipped while the pen is in the middle of a stroke.
            if (!ic.CollectingInk) {
                Strokes strokes = this.ic.Ink.Strokes;
                this.rct.StopBackgroundRecognition();
                this.ic.Ink.DeleteStrokes(strokes);
                // Rebinds the recognizer to the now empty stroke set so the next strokes start a
                // new word.
                this.rct.Strokes = this.ic.Ink.Strokes;
                this.ic.Ink.DeleteStrokes();
                UI02.Refresh();
                lblTips.Visible = true;
                foreach (Button b in UI01.Controls.Find<Button>(false)) { b.Text = ""; b.Visible = false; } 
            }
        }
        protected override void WndProc(ref System.Windows.Forms.Message m) {
            // Answering MA_NOACTIVATE and returning without base handling keeps a click from
            // activating the panel.
            if (m.Msg == WM_MOUSEACTIVATE) {
                //阻止激活
                m.Result = new IntPtr(MA_NOACTIVATE); return;
            } else if ((m.Msg == WM_NCACTIVATE) && ((int)m.WParam & 0xFFFF) != WA_INACTIVE) {
                // When the panel is told it is becoming active, activation is handed to the window
                // in LParam, or to none, so the typing target stays active.
                if (m.LParam != IntPtr.Zero) { SetActiveWindow(m.LParam); } else { SetActiveWindow(IntPtr.Zero); }
            }
            //其他消息由系统处理
            base.WndProc(ref m);
        }
        private void DELETE_Click(object sender, EventArgs e) {
            try {
                if (!string.IsNullOrEmpty(TextBox.Text)) {
                    // Drops the last character and puts the caret at the end.
                    TextBox.Text = TextBox.Text.Substring(0, TextBox.Text.Length - 1);
                    TextBox.Select(TextBox.TextLength, 0);
                }
                CLEAN();
            } catch (Exception) { }
        }
        private void ENTER_Click(object sender, EventArgs e) {
            try { SendKeys.Send("{ENTER}"); } catch (Exception) { }
        }
        private void SHIBIE_Click(object sender, EventArgs e) {
            try {
                if (!(sender is Button)) return;
                Button b = sender as Button;
                TextBox.AppendText(b.Text);
                CLEAN();
            } catch (Exception) { }
        }
        private void COMMIT_Click(object sender, EventArgs e) {
            try { CLEAN(); } catch (Exception) { }
        }
        private void FrmHandwritten_Resize(object sender, EventArgs e) {
            int D = 4;
            // Splits UI03's height into five slots with 4-pixel gaps: at the designer height of
            // 268, UH = (268 - 16) / 5 = 50.
            int H = UI03.Height; int UH = (H - D * 4) / 5; UI01.Height = UH;
            foreach (Control c in UI01.Controls) c.Height = UH;
            for (int i = 0; i < UI03.Controls.Count; i++) {
                Control c = UI03.Controls[i]; c.Height = UH;
                // The last button takes up the rounding remainder; at 268, with its top at 216, it
                // grows from 50 to 52.
                if (c.Equals(UI0405)) {
                    int Y = H - c.Bottom;
                    c.Height = UH + Y;
                }
            }
        }
        private void Timer_Tick(object sender, EventArgs e) {
            try {
                List<Point> pointslist = new List<Point>();
                // Collects the points of every stroke so they can be replaced by one combined
                // stroke.
                foreach (Stroke stroke in ic.Ink.Strokes) {
                    pointslist.AddRange(stroke.GetPoints());
                }
                if (pointslist == null || pointslist.Count <= 0) { return; }
                ic.Ink.DeleteStrokes();
                Stroke absstroke = ic.Ink.CreateStroke(pointslist.ToArray());
                rct.Strokes.Add(absstroke);
                string result = ic.Ink.Strokes.ToString();
                TextBox.SelectedText = result;
                if (!ic.CollectingInk) {
                    Strokes strokes = this.ic.Ink.Strokes;
                    this.rct.StopBackgroundRecognition();
                    this.ic.Ink.DeleteStrokes(strokes);
                    this.rct.Strokes = this.ic.Ink.Strokes;
                    this.ic.Ink.DeleteStrokes();
                    UI02.Refresh();
                }
                // Stopping here makes each pen lift yield a single tick; an exception earlier in
                // the handler skips this stop.
                timer.Stop();
            } catch (Exception) { }
        }
        /// <summary>
        /// Mouse up on the drawing area starts the 500 ms timer, and a new mouse down stops it, so
        /// a tick only follows a pause.
        /// </summary>
        private void UI03_MouseUp(object sender, MouseEventArgs e) { timer.Enabled = true; }
        private void UI03_MouseDown(object sender, MouseEventArgs e) { timer.Enabled = false; }
    }
}
