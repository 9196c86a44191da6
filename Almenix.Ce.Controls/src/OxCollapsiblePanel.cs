/*
 * Shows or hides a panel by setting its Height to DefaultHeight or to 0, and tracks the state in
 * Expanded, LastExpandTime and LastCollapseTime. Expand and Collapse each start a short-lived
 * background thread that hands all the property changes to InvokeEx as one delegate, so height,
 * flag and times change together. While collapsed, LastExpandTime holds MaxValue, and while
 * expanded, LastCollapseTime holds MinValue. Subclasses add drawing by overriding OnPaintBuffer.
 */
using System;
using System.Windows.Forms;

namespace Almenix.Ce.Controls
{
    public class OxCollapsiblePanel : Panel
    {
        bool _expanded;
        DateTime _lastExpandTime;
        DateTime _lastCollapseTime;
        int _defaultHeight = 150;

        public OxCollapsiblePanel()
            : base()
        {
            this.Expanded = true;
            this.LastExpandTime = DateTime.MaxValue;
            this.LastCollapseTime = DateTime.MinValue;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Unlike DoubleBufferControl, the hook draws straight onto the panel's own Graphics,
            // after the base paint.
            OnPaintBuffer(e);
        }

        protected virtual void OnPaintBuffer(PaintEventArgs args)
        {
        }

        public int DefaultHeight
        {
            get { return _defaultHeight; }
            set { _defaultHeight = value; }
        }

        public bool Expanded
        {
            get { return _expanded; }
            set { _expanded = value; }
        }

        public DateTime LastExpandTime
        {
            get { return _lastExpandTime; }
            set { _lastExpandTime = value; }
        }

        public DateTime LastCollapseTime
        {
            get { return _lastCollapseTime; }
            set { _lastCollapseTime = value; }
        }

        public void RefreshLastExpandDate()
        {
            this.LastExpandTime = System.DateTime.Now;
        }

        public void Expand()
        {
            // Both the flag and the height are checked, so a panel that is flagged as expanded but
            // has a Height of 0 still expands.
            if (!this.Expanded || this.Height == 0)
            {
                // Exceptions raised through InvokeEx are caught here and only written to debug
                // output.
                new System.Threading.Thread(() =>
                {
                    try
                    {
                        this.InvokeEx(x =>
                        {
                            // DefaultHeight is read when the delegate runs, not when Expand is
                            // called.
                            this.Height = this.DefaultHeight;
                            this.LastExpandTime = System.DateTime.Now;
                            this.LastCollapseTime = System.DateTime.MinValue;
                            // Expanded is set on the UI thread with Height, so a Collapse right
                            // after cannot leave the flag disagreeing with the height.
                            this.Expanded = true;
                        });
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Debug.WriteLine(@"Expand error: " + ex.Message);
                    }
                })
                {
                    // As a background thread, it does not keep the process alive.
                    IsBackground = true,
                    Name = "PanelExpandThread"
                }.Start();
            }
        }

        public void Collapse()
        {
            // This mirrors the Expand check, so a panel that is flagged as collapsed but still has
            // height is collapsed.
            if (this.Expanded || this.Height > 0)
            {
                new System.Threading.Thread(() =>
                {
                    try
                    {
                        this.InvokeEx(x =>
                        {
                            this.Height = 0;
                            this.LastCollapseTime = System.DateTime.Now;
                            // MaxValue here pairs with MinValue in Expand as the value each time
                            // holds while the panel is in the opposite state.
                            this.LastExpandTime = System.DateTime.MaxValue;
                            this.Expanded = false;
                        });
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Debug.WriteLine(@"Collapse error: " + ex.Message);
                    }
                })
                {
                    IsBackground = true,
                    Name = "PanelCollapseThread"
                }.Start();
            }
        }
    }
}
