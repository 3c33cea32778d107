/*
 * Shows a small fixed window with a progress bar and a line of text, optionally owned by another
 * form. Callers either drive the bar themselves with SetMax, Increment and Value, or set a step
 * with Simulate and use SimulateStart and SimulateStop. That second mode makes a Windows Forms
 * timer move the bar on the UI thread until it is stopped. The timer is disposed with the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RCForb
{
    /// <summary>
    /// A progress bar with an info line. Simulate moves the bar on a timer while work of unknown
    /// length runs.
    /// </summary>
    public class ProgressDialog : Form
    {
        private ProgressBar _bar;
        private Label _info;
        private Timer _simulateTimer;
        private int _simulateStep = 1;

        public ProgressDialog(Form owner, FormStartPosition position)
        {
            _bar = new ProgressBar();
            _bar.Dock = DockStyle.Top;
            _info = new Label();
            _info.Dock = DockStyle.Fill;
            _info.Padding = new Padding(0, 6, 0, 0);

            Controls.Add(_info);
            // The bar is added last, so it is docked first along the top, and the info label fills
            // the space below it.
            Controls.Add(_bar);
            Padding = new Padding(8);
            ClientSize = new Size(300, 70);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = position;
            if (owner != null)
                Owner = owner;

            // Every 100 ms a tick advances the bar by the current simulate step. Changing the step
            // takes effect on the next tick.
            _simulateTimer = new Timer();
            _simulateTimer.Interval = 100;
            _simulateTimer.Tick += _simulateTimer_Tick;
        }

        public void SetMax(int max)
        {
            _bar.Maximum = max;
        }

        public void Increment(int step)
        {
            _bar.Increment(step);
        }

        public void Value(int value)
        {
            // Out-of-range values are clamped, not rejected. With a range of 0 to 100, 150 sets
            // 100 and -5 sets 0.
            _bar.Value = Math.Max(_bar.Minimum, Math.Min(value, _bar.Maximum));
        }

        public void SetInfo(string text)
        {
            _info.Text = text;
        }

        public void Simulate(int step)
        {
            _simulateStep = step;
        }

        public void SimulateStart()
        {
            _simulateTimer.Start();
        }

        public void SimulateStop()
        {
            _simulateTimer.Stop();
        }

        /// <summary>
        /// Starts again from the beginning once the bar is full.
        /// </summary>
        private void _simulateTimer_Tick(object sender, EventArgs e)
        {
            // With a maximum of 100 and a step of 7, a value of 93 moves to 100. The next tick
            // would reach 107, which is over 100, so the bar wraps to the minimum.
            if (_bar.Value + _simulateStep > _bar.Maximum)
                _bar.Value = _bar.Minimum;
            else
                _bar.Increment(_simulateStep);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _simulateTimer.Dispose();
            base.Dispose(disposing);
        }
    }
}
