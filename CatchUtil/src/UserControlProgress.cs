/*
 * Shows a title label and a text label that a background thread fills one character at a time, as
 * a text progress indicator. Execute clears the text and starts a worker thread. The worker sleeps
 * for the interval, then posts ProgressTxt to the UI thread with BeginInvoke. ProgressTxt appends
 * the progress character and restarts from one character once the text is longer than the maximum
 * length. SetTitle and Complete move onto the UI thread with Invoke when called from another
 * thread. Complete stops the worker, fills the text with exactly the maximum number of characters
 * and sets the final title; the _Thread field is shared by Execute, the worker loop and Complete.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace CatchUtil {
    public class UserControlProgress : UserControl {

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelTxt;

        /// <summary>
        /// Milliseconds the worker sleeps between ticks; the constructor sets it to 200.
        /// </summary>
        public int _interval;
        public char _progressChar;
        /// <summary>
        /// Length threshold for the text: once the text is longer than this, the next tick starts
        /// it over. Complete also uses it as the length of the full bar.
        /// </summary>
        public int _maxLength;
        /// <summary>
        /// Worker started by Execute; set back to null by Execute before restarting and by
        /// Complete.
        /// </summary>
        public Thread _Thread;


        #region 进度条方法

        /// <summary>
        /// Standard designer dispose pattern: the components container is released only when
        /// disposing is true and it exists, then the base control cleans up.
        /// </summary>
        protected override void Dispose (bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the title sits at the top and the text label is anchored left and
        /// right, so it stretches with the control's width.
        /// </summary>
        private void InitializeComponent () {
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelTxt = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new System.Drawing.Point(3, 5);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(53, 12);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "labelTitle";
            // 
            // labelTxt
            // 
            this.labelTxt.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.labelTxt.Location = new System.Drawing.Point(3, 25);
            this.labelTxt.Margin = new System.Windows.Forms.Padding(10, 5, 3, 0);
            this.labelTxt.Name = "labelTxt";
            this.labelTxt.Size = new System.Drawing.Size(1035, 12);
            this.labelTxt.TabIndex = 1;
            this.labelTxt.Text = "labelTxt";
            // 
            // UserControlProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelTxt);
            this.Controls.Add(this.labelTitle);
            this.Name = "UserControlProgress";
            this.Size = new System.Drawing.Size(1038, 45);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region 属性
        [Browsable(true)]
        [Category("Appearance")]
        [Description("进度速度（毫秒）")]
        public int interval {
            get {
                return _interval;
            }
            set {
                _interval = value;
            }
        }



        [Browsable(true)]
        [Category("Appearance")]
        [Description("字符")]
        public char ProgressChar {
            get {
                return _progressChar;
            }
            set {
                _progressChar = value;
            }

        }

        [Browsable(true)]
        [Category("Appearance")]
        [Description("字符长度")]
        public int MaxLength {

            get {
                return _maxLength;
            }
            set {
                _maxLength = value;
            }
        }

        #endregion

        /// <summary>
        /// Defaults are set before InitializeComponent, so a new control ticks every 200 ms with
        /// '&gt;' and a limit of 80.
        /// </summary>
        public UserControlProgress () {
            _interval = 200;


            _progressChar = '>';
            _maxLength = 80;
            this.InitializeComponent();
        }
        private delegate void gateProgressTxt ();
        /// <summary>
        /// Runs on the UI thread through BeginInvoke. With a limit of 80, a text of 80 characters
        /// is not over the limit and grows to 81; on the next tick 81 &gt; 80, so it resets to a
        /// single character, and the label cycles between 1 and 81 characters.
        /// </summary>
        private void ProgressTxt () {
            if (this.labelTxt.Text.Length > _maxLength) {
                this.labelTxt.Text = this._progressChar.ToString();
            } else {
                this.labelTxt.Text += this._progressChar;
            }


        }

        /// <summary>
        /// 启动进度
        /// </summary>

        public void Execute () {
            // Cleared first so the first tick starts the bar from one character.
            this.labelTxt.Text = "";
            // Any running worker is aborted before a new one starts, so only one loop posts ticks
            // to the label.
            if (_Thread != null) {
                _Thread.Abort();
                _Thread = null;
            }

            _Thread = new Thread(new ThreadStart(ExecuteTxt));
            _Thread.Start();


        }
        private void ExecuteTxt () {


            // The loop has no exit condition; it ends only when the thread is aborted here, by
            // Execute or by Complete.
            while (true) {
                Application.DoEvents();
                System.Threading.Thread.Sleep(_interval);
                // BeginInvoke needs a window handle; while there is none, the worker aborts its
                // own thread instead of posting.
                if (this.IsHandleCreated) {
                    this.BeginInvoke(new gateProgressTxt(ProgressTxt));

                } else {
                    if (_Thread != null)
                        _Thread.Abort();
                }


            }


        }

        private delegate void gateSetTitle (string title);
        /// <summary>
        /// 设置标题
        /// </summary>
        /// <param name="title"></param>
        public void SetTitle (string title) {
            // When called off the UI thread, this re-enters SetTitle through Invoke, and the
            // caller blocks until the UI thread has set the title.
            if (this.InvokeRequired) { 
                gateSetTitle d = new gateSetTitle(SetTitle);
                this.Invoke(d, new object[] { title});
            }
            else
                this.labelTitle.Text = title;
        }

        private delegate void gateComplete (string title);
        /// <summary>
        /// 完成
        /// </summary>
        public void Complete (string title) {
            // Same pattern as SetTitle: a call from a worker thread is re-run on the UI thread,
            // and the caller waits for it.
            if (this.InvokeRequired) { 
            gateComplete d = new gateComplete(Complete);
                this.Invoke(d, new object[] { title});
            }
            else {

                // The worker is stopped first so it posts no further ticks after the final text is
                // written.
                if (_Thread != null && _Thread.IsAlive)
                    _Thread.Abort();
                _Thread = null;

                // Builds the finished bar of exactly _maxLength characters, for example 80 '>'
                // characters with the defaults.
                String txt = "";
                for (int i = 0; i < _maxLength; i++) {
                    txt = txt + _progressChar;
                }
                this.labelTxt.Text = txt;
                // Refresh repaints the label at once instead of waiting for the next paint
                // message.
                this.labelTxt.Refresh();


                this.labelTitle.Text = title;



            }
        }
    }
}
